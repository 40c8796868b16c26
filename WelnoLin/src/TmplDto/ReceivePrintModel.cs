/*
 * Binds a pickup document and its item rows from JSON with Newtonsoft.Json. ReceivePrintModel
 * holds the header contacts, dates, freight and status, and a 明细 list of ReceiveDetailPrintModel
 * rows from "ReceiveDetailList". Each row's 配置 stores raw DeviceConfig JSON through its setter and
 * renders it as readable text on read. 制单日期 is a non-nullable DateTime, so a missing CreateTime
 * key leaves it at DateTime.MinValue.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

namespace WelnoLin.TmplDto
{
    /// <summary>
    /// 取货单:- [htmlEvent.receive.format.temp]
    /// </summary>
    class ReceivePrintModel : BaseModel
    {
        #region 业务会话：主表 - [htmlEvent.receive.format.temp]
        /// <summary>收货人电话</summary>
        [JsonProperty("ReceiveTel")]
        public String 收货电话 { get; set; }
        /// <summary>收件人</summary>
        [JsonProperty("ReceiveMemberName")]
        public String 收货人 { get; set; }
        /// <summary>经办人</summary>
        [JsonProperty("OperatorName")]
        public String 经办人 { get; set; }
        /// <summary>业务类别</summary>
        [JsonProperty("OperationType")]
        public String 业务类别 { get; set; }
        /// <summary>公司类型</summary>
        [JsonProperty("RcvType")]
        public String 公司类型 { get; set; }
        /// <summary>货运方式</summary>
        [JsonProperty("SndStyleName")]
        public String 货运方式 { get; set; }
        /// <summary>物流单号</summary>
        [JsonProperty("PostNo")]
        public String 物流单号 { get; set; }
        /// <summary>发货公司</summary>
        [JsonProperty("CorpName")]
        public String 发货公司 { get; set; }
        /// <summary>发货人</summary>
        [JsonProperty("LinkMan")]
        public String 发货人 { get; set; }
        /// <summary>发货人电话</summary>
        [JsonProperty("Tel")]
        public String 发货人电话 { get; set; }
        /// <summary>货品摘要</summary>
        [JsonProperty("Summary")]
        public String 货品摘要 { get; set; }
        /// <summary>发货人地址</summary>
        [JsonProperty("Address")]
        public String 发货地址 { get; set; }
        /// <summary>单据状态</summary>
        [JsonProperty("CurStatusName")]
        public String 当前状态 { get; set; }
        /// <summary>领取日期</summary>
        [JsonProperty("TakeDate")]
        public DateTime? 领取日期 { get; set; }
        /// <summary>领取人</summary>
        [JsonProperty("TakeMemberName")]
        public String 领取人 { get; set; }
        /// <summary>备注</summary>
        [JsonProperty("Remark")]
        public String 备注 { get; set; }
        /// <summary>制单日期</summary>
        [JsonProperty("CreateTime")]
        public DateTime 制单日期 { get; set; }
        /// <summary>邮费</summary>
        [JsonProperty("PostAge")]
        public decimal 运费 { get; set; }
        #endregion

        #region 业务会话：明细 - 取货单明细 - htmlEvent.receive.details.format.temp
        /// <summary>明细</summary>
        [JsonProperty("ReceiveDetailList")]
        public IList<ReceiveDetailPrintModel> 明细 { get; set; }
        #endregion
    }

    /// <summary>
    /// 取货单:明细 - [htmlEvent.receive.details.format.temp]
    /// </summary>
    public class ReceiveDetailPrintModel
    {
        #region 业务会话：- [htmlEvent.receive.details.format.temp]
        /// <summary>品牌</summary>
        [JsonProperty("ProductBrandName")]
        public String 品牌 { get; set; }
        /// <summary>类别</summary>
        [JsonProperty("ProductClassName")]
        public String 类别 { get; set; }
        /// <summary>型号</summary>
        [JsonProperty("ProductModelName")]
        public String 型号 { get; set; }
        /// <summary>序列号</summary>
        [JsonProperty("Sn")]
        public String 序列号 { get; set; }
        /// <summary>配置</summary>
        [JsonProperty("DeviceConfig")]
        public String 配置
        {
            // Reading leaves m_config untouched and re-parses it each time, so the output changes
            // only when the setter stores new text.
            get
            {
                // Null, empty or whitespace text returns "" without calling the parser.
                if (!string.IsNullOrWhiteSpace(m_config))
                {
                    // Invalid JSON throws at read time. A JSON null prints as an empty string.
                    var configs = JsonConvert.DeserializeObject<DeviceConfigParams[]>(m_config) ?? new DeviceConfigParams[0];
                    // Two elements (A, B, C) and (D, E, F) give 名称：A，参数：B，备注：C；名称：D，参数：E，备注：F. An
                    // empty array gives "".
                    return string.Join("；", configs.Select(m => "名称：" + m.Name + "，参数：" + m.Parameter + "，备注：" + m.Remark));
                }
                return "";
            }
            set
            {
                // No validation happens on assignment; any string is kept as is, and malformed
                // JSON surfaces only when 配置 is read.
                m_config = value;
            }
        }
        /// <summary>
        /// A private field without JsonProperty, so it is set only through the 配置 setter and never
        /// bound directly.
        /// </summary>
        private string m_config;
        /// <summary>备注</summary>
        [JsonProperty("Remark")]
        public String 备注 { get; set; }
        /// <summary>数量</summary>
        [JsonProperty("Qty")]
        public Decimal 数量 { get; set; }
        #endregion
    }
}
