/*
 * Maps a write-off document and its detail rows from JSON, with Newtonsoft.Json binding each
 * English key to a Chinese-named property. Most properties simply store the value they receive.
 * Two of them receive a numeric code as a string, keep it as a private integer, and return a
 * display label. Reads and writes go through separate paths, so serializing a model emits the
 * label text rather than the code.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Web;

namespace WelnoLin.TmplDto
{
    /// <summary>
    /// 往来注销单
    /// </summary>
    class HzzxModel : BaseModel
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
        /// Holds the parsed write-off direction code; the outside only sees it as a label.
        /// </summary>
        private int _badDebtType;
        /// <summary>
        /// 单据类别
        /// </summary>
        [JsonProperty("BadDebtType")]
        public string 单据类别
        {
            get
            {
                // Code 1 gives 注销应收; every other value, including 0 from unreadable input, gives
                // 注销应付.
                switch (_badDebtType)
                {
                    case 1: return "注销应收";
                    default: return "注销应付";
                }
            }
            set
            {
                // int.TryParse sets index to 0 whenever parsing fails, so this initial value is
                // not what decides the failure case.
                int index = 0;
                // For example, "1" stores 1, while null, "" or "abc" store 0, which the getter
                // shows as 注销应付. Feeding the label 注销应收 back in also stores 0.
                int.TryParse(value, out index);
                _badDebtType = index;
            }
        }
        /// <summary>
        /// Holds the parsed counterparty code, which is compared against CusType values.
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
                // Codes that match none of the listed CusType members return an empty string
                // instead of throwing.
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
                // As with the document type, unparsable input stores 0, and 0 is shown as the
                // empty label unless a CusType member equals 0.
                int.TryParse(value, out index);
                _cusType = index;
            }
        }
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
        /// 业务日期
        /// </summary>
        [JsonProperty("BadDebtDate")]
        public DateTime 业务日期 { get; set; }
        /// <summary>
        /// 经办人
        /// </summary>
        [JsonProperty("OperatorName")]
        public string 经办人 { get; set; }
        /// <summary>
        /// 注销金额
        /// </summary>
        [JsonProperty("CancelAmount")]
        public decimal 注销金额 { get; set; }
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
        /// 注销原因
        /// </summary>
        [JsonProperty("CancelReason")]
        public string 注销原因 { get; set; }
        /// <summary>
        /// 明细
        /// </summary>
        [JsonProperty("Details")]
        public IList<ArrearageDetailModel> 明细 { get; set; }
        /// <summary>
        /// 打印次数
        /// </summary>
        [JsonProperty("PrintCount")]
        public int 打印次数 { get; set; }
	}
    /// <summary>
    /// One linked bill inside a write-off, with its amounts taken exactly as received. 未结算金额 is not
    /// recalculated from 总金额 and 已结算金额, and the class does not inherit the goods fields.
    /// </summary>
    class ArrearageDetailModel
    {
        /// <summary>
        /// 日期
        /// </summary>
        [JsonProperty("CreateTime")]
        public DateTime 日期 { get; set; }
        /// <summary>
        /// 经办人
        /// </summary>
        [JsonProperty("CreateMemberName")]
        public string 经办人 { get; set; }
        /// <summary>
        /// 单据编号
        /// </summary>
        [JsonProperty("TargetBillId")]
        public string 单据编号 { get; set; }
        /// <summary>
        /// 单据类别
        /// </summary>
        [JsonProperty("TargetType")]
        public string 单据类别 { get; set; }
        /// <summary>
        /// 总金额
        /// </summary>
        [JsonProperty("Amount")]
        public decimal 总金额 { get; set; }
        /// <summary>
        /// 已结算金额
        /// </summary>
        [JsonProperty("HaveAmount")]
        public decimal 已结算金额 { get; set; }
        /// <summary>
        /// 未结算金额
        /// </summary>
        [JsonProperty("NotChargeAmount")]
        public decimal 未结算金额 { get; set; }
        /// <summary>
        /// 总注销金额
        /// </summary>
        [JsonProperty("CancelAmount")]
        public decimal 总注销金额 { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("Remark")]
        public string 备注 { get; set; }
    }
}
