/*
 * Binds a shipping or receiving document and its item rows from JSON with Newtonsoft.Json.
 * RcvSndModel carries addresses, contacts, dates, postage and a 发货明细 list of RcvSndDetailModel
 * rows from "RcvSndDetails"; RcvSndDetailModel carries product, quantity and serial fields. Two
 * members compute their output. 收发类型 keeps the Type value as an integer and reads back as one of
 * two labels. 机器配置 keeps raw DeviceConfig JSON and formats it as text on every read.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;

namespace WelnoLin.TmplDto
{
    /// <summary>
    /// 收发货单：- [htmlEvent.rcvSnd.format.temp]
    /// </summary>
    class RcvSndModel : BaseModel
    {
        #region 业务会话：主表 - [htmlEvent.rcvSnd.format.temp]
        /// <summary>
        /// Integer form of the Type key. Only 0 is treated as 收货; every other value is treated as
        /// 发货.
        /// </summary>
        private int _type = 0;

        /// <summary>收货地址</summary>
        [JsonProperty("Adr")]
        public String 收货地址 { get; set; }
        /// <summary>所属网点</summary>
        [JsonProperty("BranchName")]
        public String 所属网点 { get; set; }
        /// <summary>收货人公司名称</summary>
        [JsonProperty("CorpName")]
        public String 收货人公司名称 { get; set; }
        /// <summary>收货人</summary>
        [JsonProperty("LinkMan")]
        public String 收货人 { get; set; }
        /// <summary>业务类别</summary>
        [JsonProperty("OperationType")]
        public String 业务类别 { get; set; }
        /// <summary>经办人</summary>
        [JsonProperty("OperatorName")]
        public String 经办人 { get; set; }
        /// <summary>物流单号</summary>
        [JsonProperty("PostNo")]
        public String 物流单号 { get; set; }
        /// <summary>邮资</summary>
        [JsonProperty("Postage")]
        public decimal? 邮资 { get; set; }
        /// <summary>机构名称</summary>
        [JsonProperty("RcvBranchName")]
        public String 收货网点 { get; set; }
        /// <summary>签收日期</summary>
        [JsonProperty("RcvDate")]
        public DateTime? 签收日期 { get; set; }
        /// <summary>业务日期</summary>
        [JsonProperty("RcvSndDate")]
        public DateTime? 收发日期 { get; set; }
        /// <summary>收货类型</summary>
        [JsonProperty("RcvType")]
        public String 收货类型 { get; set; }
        /// <summary>备注</summary>
        [JsonProperty("Remark")]
        public String 备注 { get; set; }
        /// <summary>发货人</summary>
        [JsonProperty("Sender")]
        public String 发货人 { get; set; }
        /// <summary>发货地址</summary>
        [JsonProperty("SenderAdr")]
        public String 发货地址 { get; set; }
        /// <summary>发货公司名</summary>
        [JsonProperty("SenderCorpName")]
        public String 发货人公司名称 { get; set; }
        /// <summary>联系电话</summary>
        [JsonProperty("SenderTel")]
        public String 发货电话 { get; set; }
        /// <summary>签收操作人</summary>
        [JsonProperty("SignManName")]
        public String 签收操作人 { get; set; }
        /// <summary>签收人</summary>
        [JsonProperty("SignPerson")]
        public String 签收人 { get; set; }
        /// <summary>发货日期</summary>
        [JsonProperty("SndDate")]
        public DateTime? 发货日期 { get; set; }
        /// <summary>货运方式</summary>
        [JsonProperty("SndStyleName")]
        public String 货运方式 { get; set; }
        /// <summary>货品摘要</summary>
        [JsonProperty("Summary")]
        public String 货品摘要 { get; set; }
        /// <summary>关联业务</summary>
        [JsonProperty("TargetBillId")]
        public String 关联单号 { get; set; }
        /// <summary>联系电话</summary>
        [JsonProperty("Tel")]
        public String 联系电话 { get; set; }
        /// <summary>邮编</summary>
        [JsonProperty("Zip")]
        public String 邮编 { get; set; }
        /// <summary>发货收货标识（0收货 1发货）</summary>
        [JsonProperty("Type")]
        public String 收发类型
        {
            get
            {
                // The test is equality with 0, not a check for 1. "0", "", null and "abc" all
                // leave _type at 0 and read 收货, while "1", "2" and "-1" read 发货.
                if (_type == 0)
                {
                    return "收货";
                }
                else
                {
                    return "发货";
                }
            }
            set
            {
                int temp;
                // temp needs no initial value because TryParse must assign its out parameter, and
                // on failure it sets 0. Unparseable text therefore switches the label to 收货 rather
                // than keeping the previous value.
                int.TryParse(value, out temp);
                this._type = temp;
            }
        }
        #endregion

        #region 业务会话：明细 - htmlEvent.rcvSnd.details.format.temp
        /// <summary>明细</summary>
        [JsonProperty("RcvSndDetails")]
        public IList<RcvSndDetailModel> 发货明细 { get; set; }
        #endregion

        #region 业务会话：打印 - 打印次数
        /// <summary>打印次数</summary>
        [JsonProperty("PrintCount")]
        public int 打印次数 { get; set; }
        #endregion
    }

    /// <summary>
    /// 收发货单：明细 - [htmlEvent.rcvSnd.details.format.temp]
    /// </summary>
    class RcvSndDetailModel
    {
        #region 业务会话：- [htmlEvent.rcvSnd.details.format.temp]
        /// <summary>机器配置</summary>
        [JsonProperty("DeviceConfig")]
        public string 机器配置
        {
            // Same formatting as the other DeviceConfig readers: on each read the stored text is
            // parsed as a DeviceConfigParams array and rendered as 名称/参数/备注 segments joined by
            // "；".
            get
            {
                // Null, empty or whitespace-only text returns "" without calling the parser.
                if (!string.IsNullOrWhiteSpace(m_config))
                {
                    // A JSON literal null deserializes to null and is replaced by an empty array,
                    // so it prints as "". Text that is not a JSON array makes DeserializeObject
                    // throw during the read.
                    var configs = JsonConvert.DeserializeObject<DeviceConfigParams[]>(m_config) ?? new DeviceConfigParams[0];
                    // An element with Name X, Parameter Y and Remark Z becomes 名称：X，参数：Y，备注：Z, and
                    // a second element is appended after "；". A null member contributes an empty
                    // segment value.
                    return string.Join("；", configs.Select(m => "名称：" + m.Name + "，参数：" + m.Parameter + "，备注：" + m.Remark));
                }
                return "";
            }
            set
            {
                // The text is stored verbatim; its shape is only checked by the getter.
                m_config = value;
            }
        }

        /// <summary>
        /// A private field, so Newtonsoft.Json ignores it by default and it is filled only through
        /// the 机器配置 setter.
        /// </summary>
        private string m_config;

        /// <summary>产品品牌</summary>
        [JsonProperty("ProductBrandName")]
        public String 产品品牌 { get; set; }
        /// <summary>产品类别</summary>
        [JsonProperty("ProductClassName")]
        public String 产品类别 { get; set; }
        /// <summary>产品型号</summary>
        [JsonProperty("ProductModelName")]
        public String 产品型号 { get; set; }
        /// <summary>数量</summary>
        [JsonProperty("Qty")]
        public decimal 数量 { get; set; }
        /// <summary>备注</summary>
        [JsonProperty("Remark")]
        public String 备注 { get; set; }
        /// <summary>序列号</summary>
        [JsonProperty("Sn")]
        public String 序列号 { get; set; }
        /// <summary>关联业务</summary>
        [JsonProperty("TargetBillId")]
        public String 关联单号 { get; set; }
        #endregion
    }
}
