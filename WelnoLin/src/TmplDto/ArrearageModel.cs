using Newtonsoft.Json;
using System;

namespace WelnoLin.TmplDto
{
    /// <summary>
    /// 预收预付
    /// </summary>
    class ArrearageModel : BaseModel
    {
        /// <summary>
        /// 制单日期
        /// </summary>
        [JsonProperty("CreateTime")]
        public DateTime 制单日期 { get; set; }
        /// <summary>
        /// 制单人
        /// </summary>
        [JsonProperty("CreateMemberName")]
        public string 制单人 { get; set; }
        /// <summary>
        /// Raw arrearage-type code; 1 prints as a receipt in advance, anything else as a payment.
        /// </summary>
        private int _arrearageType;
        /// <summary>
        /// 单据类别
        /// </summary>
        [JsonProperty("ArrearageType")]
        public string 单据类别
        {
            get { return _arrearageType == 1 ? "预收款" : "预付款"; }
            set
            {
                int index = 0;
                int.TryParse(value, out index);
                _arrearageType = index;
            }
        }
        /// <summary>
        /// Raw customer-type code; any value outside 1 to 5 prints as an empty string.
        /// </summary>
        private int _cusType;
        /// <summary>
        /// 客户类别
        /// </summary>
        [JsonProperty("CusType")]
        public string 客户类别
        {
            get
            {
                switch (_cusType)
                {
                    case (int)CusType.Customer: return "客户";
                    case (int)CusType.Supplier: return "厂商";
                    case (int)CusType.Branch: return "网点";
                    case (int)CusType.Employee: return "员工";
                    case (int)CusType.Shipper: return "货运公司";
                    default: return "";
                }
            }
            set
            {
                int index = 0;
                int.TryParse(value, out index);
                _cusType = index;
            }
        }
        /// <summary>
        /// 客户名称
        /// </summary>
        [JsonProperty("CustomerName")]
        public string 客户名称 { get; set; }
        /// <summary>
        /// 客户编号
        /// </summary>
        [JsonProperty("CustomerNo")]
        public string 客户编号 { get; set; }
        /// <summary>
        /// 业务日期
        /// </summary>
        [JsonProperty("ArrearageDate")]
        public DateTime 业务日期 { get; set; }
        /// <summary>
        /// 经办人
        /// </summary>
        [JsonProperty("OperatorName")]
        public string 经办人 { get; set; }
        /// <summary>
        /// 金额
        /// </summary>
        [JsonProperty("Amount")]
        public decimal 金额 { get; set; }
        /// <summary>
        /// 结算方式
        /// </summary>
        [JsonProperty("PayModeName")]
        public string 结算方式 { get; set; }
        /// <summary>
        /// 账户
        /// </summary>
        [JsonProperty("AccountName")]
        public string 账户 { get; set; }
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
        /// 备注
        /// </summary>
        [JsonProperty("Remark")]
        public string 备注 { get; set; }
        /// <summary>
        /// 打印次数
        /// </summary>
        [JsonProperty("PrintCount")]
        public int 打印次数 { get; set; }
    }
}
