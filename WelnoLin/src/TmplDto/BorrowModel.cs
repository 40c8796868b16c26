using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace WelnoLin.TmplDto
{
    /// <summary>
    /// 借入单
    /// </summary>
    class BorrowModel : BaseModel
    {
        /// <summary>
        /// 付款账户
        /// </summary>
        [JsonProperty("AccountName")]
        public string 付款账户 { get; set; }
        /// <summary>
        /// 业务日期
        /// </summary>
        [JsonProperty("BorrowDate")]
        public DateTime? 业务日期 { get; set; }
        /// <summary>
        /// 制单时间
        /// </summary>
        [JsonProperty("CreateTime")]
        public DateTime 制单日期 { get; set; }
        /// <summary>
        /// 付款方式
        /// </summary>
        [JsonProperty("ChargeModeName")]
        public string 付款方式 { get; set; }
        /// <summary>
        /// 审核时间
        /// </summary>
        [JsonProperty("ChkDate")]
        public DateTime? 审核时间 { get; set; }
        /// <summary>
        /// 审核人
        /// </summary>
        [JsonProperty("ChkOperatorName")]
        public string 审核人 { get; set; }
        /// <summary>
        /// 单据状态
        /// </summary>
        [JsonProperty("CurStatus")]
        public string 单据状态 { get; set; }
        /// <summary>
        /// 客户
        /// </summary>
        [JsonProperty("CustomerName")]
        public string 客户名称 { get; set; }
        /// <summary>
        /// 客户编号
        /// </summary>
        [JsonProperty("CustomerNo")]
        public string 客户编号 { get; set; }
        /// <summary>
        /// 押金
        /// </summary>
        [JsonProperty("Deposit")]
        public decimal 押金 { get; set; }
        /// <summary>
        /// 联系人
        /// </summary>
        [JsonProperty("LinkMan")]
        public string 联系人 { get; set; }
        /// <summary>
        /// 经办人
        /// </summary>
        [JsonProperty("OperatorName")]
        public string 经办人 { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("Remark")]
        public string 备注 { get; set; }
        /// <summary>
        /// 入库仓库
        /// </summary>
        [JsonProperty("StockName")]
        public string 入库仓库 { get; set; }
        /// <summary>
        /// 联系人电话
        /// </summary>
        [JsonProperty("Tel")]
        public string 联系电话 { get; set; }
        /// <summary>
        /// 归还日期
        /// </summary>
        [JsonProperty("WDate")]
        public DateTime? 归还日期 { get; set; }
        /// <summary>
        /// 明细
        /// </summary>
        [JsonProperty("Details")]
        public IList<BorrowDetailModel> 明细 { get; set; }
        /// <summary>
        /// 打印次数
        /// </summary>
        [JsonProperty("PrintCount")]
        public int 打印次数 { get; set; }
    }
    /// <summary>
    /// One borrowed item; quantity returned is kept next to quantity borrowed, so a line can be
    /// printed as partly returned.
    /// </summary>
    class BorrowDetailModel : GoodsBaseModel
    {
        /// <summary>
        /// 借入数量
        /// </summary>
        [JsonProperty("Qty")]
        public decimal 借入数量 { get; set; }
        /// <summary>
        /// 归还数量
        /// </summary>
        [JsonProperty("HQty")]
        public decimal 归还数量 { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("Remark")]
        public string 备注 { get; set; }
        /// <summary>
        /// 单价
        /// </summary>
        [JsonProperty("Price")]
        public decimal 单价 { get; set; }
        /// <summary>
        /// 金额
        /// </summary>
        [JsonProperty("Total")]
        public decimal 金额 { get; set; }
        /// <summary>
        /// 借入物品序列号
        /// </summary>
        [JsonProperty("Sn")]
        public string 借入物品序列号 { get; set; }
        /// <summary>
        /// 归还物品序列号
        /// </summary>
        [JsonProperty("HSn")]
        public string 归还物品序列号 { get; set; }
        /// <summary>
        /// Holds the raw JSON text of the device configuration; it is parsed only when the template
        /// reads the property.
        /// </summary>
        private string m_config;
        /// <summary>
        /// 机器配置
        /// </summary>
        [JsonProperty("DeviceConfig")]
        public string 借入机器配置
        {
            // Null or whitespace gives an empty string. Malformed JSON throws from
            // DeserializeObject when the report reads the field, not during deserialization.
            get
            {
                if (!string.IsNullOrWhiteSpace(m_config))
                {
                    var config = JsonConvert.DeserializeObject<List<DeviceConfigParams>>(m_config) ?? new List<DeviceConfigParams>();
                    // Parts are joined with a full-width semicolon; for example two entries print
                    // as "名称：A，参数：x，备注：；名称：B，参数：y，备注：", and a null field prints as nothing.
                    return string.Join("；", config.Select(m => "名称：" + m.Name + "，参数：" + m.Parameter + "，备注：" + m.Remark));
                }
                return "";
            }
            set
            {
                m_config = value;
            }
        }
    }
}
