/*
 * Maps a settlement statement from JSON. PaoneChargeModel is a wrapper that pairs a PaoneCharge
 * header (Info) with a list of detail lines (Details). In PaoneCharge, two properties take raw
 * JSON values and present them as Chinese text. 置疑 accepts "是" or "1" as a yes and reads back as 是
 * or 否. 单据状态 turns a numeric status code into a label.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WelnoLin.TmplDto
{
    internal class PaoneChargeModel
    {
        /// <summary>
        /// 对账企业结算单
        /// </summary>
        [JsonProperty("Info")]
        public PaoneCharge 结算单信息 { get; set; }

        /// <summary>
        /// The element type ServicesListModel comes from elsewhere in the namespace; this list is
        /// null if Details is missing.
        /// </summary>
        [JsonProperty("Details")]
        public IList<ServicesListModel> 结算单明细 { get; set; }
    }

    internal class PaoneCharge
    {
        [JsonProperty("TeamName")]
        public string 企业名称 { get; set; }

        [JsonProperty("BillId")]
        public string 结算单号 { get; set; }

        [JsonProperty("OperatorName")]
        public string 申请人 { get; set; }

        [JsonProperty("FromBranchName")]
        public string 申请网点 { get; set; }

        [JsonProperty("Qty")]
        public int 单据数量 { get; set; }

        [JsonProperty("TotalAmount")]
        public decimal 总金额 { get; set; }

        /// <summary>
        /// Nullable flag behind 置疑; null reads the same as false.
        /// </summary>
        private bool? _hasQuestion;
        [JsonProperty("HasQuestion")]
        public string 置疑
        {
            get
            {
                if (_hasQuestion != null && _hasQuestion.Value == true)
                {
                    return "是";
                }
                else
                    return "否";
            }
            set
            {

                // Null or empty input counts as "no" and stops here before any comparison.
                if (string.IsNullOrEmpty(value))
                {
                    _hasQuestion = false;
                    return;
                }
                // Only the exact strings "是" and "1" count as yes, because string.Equals is
                // case-sensitive and ordinal. "true", "0" or "否" all give false.
                if (value.Equals("是") || value.Equals("1"))
                {
                    _hasQuestion = true;
                }
                else
                {
                    _hasQuestion = false;
                }
                
            }
        }

        [JsonProperty("CreateTime")]
        public DateTime? 制单日期 { get; set; }

        [JsonProperty("ChargeCorpName")]
        public string 结算厂商 { get; set; }

        [JsonProperty("StartDate")]
        public DateTime? 起始日期 { get; set; }

        [JsonProperty("EndDate")]
        public DateTime? 结束日期 { get; set; }

        /// <summary>
        /// This is a non-nullable date, unlike the other dates here; a missing SubmitDate leaves
        /// DateTime.MinValue.
        /// </summary>
        [JsonProperty("SubmitDate")]
        public DateTime 提交日期 { get; set; }

        [JsonProperty("SubmitOperatorName")]
        public string 提交人 { get; set; }

        [JsonProperty("Remark")]
        public string 备注 { get; set; }

        [JsonProperty("Reason")]
        public string 驳回原因 { get; set; }

        /// <summary>
        /// A private auto-property holding the numeric status code behind 单据状态.
        /// </summary>
        private int _status { get; set; }

        [JsonProperty("Status")]
        public string 单据状态
        {
            get
            {
                // Codes 0 to 4 and 6 have labels. Code 5, negative numbers and any other value
                // read as an empty string.
                switch (_status)
                {
                    case 0:
                        return "待提交";
                    case 1:
                        return "已提交";
                    case 2:
                        return "直接核销";
                    case 3:
                        return "通知开票";
                    case 4:
                        return "已开票";
                    case 6:
                        return "被驳回";
                    default:
                        return "";
                }
            }
            set
            {
                // Text that cannot be parsed, including null, becomes 0 and therefore reads as
                // 待提交.
                int status = 0;
                int.TryParse(value, out status);
                _status = status;
            }
        }

        [JsonProperty("ChkDate")]
        public DateTime? 审核日期 { get; set; }

        [JsonProperty("ChkOperatorName")]
        public string 审核人 { get; set; }

        [JsonProperty("InvoiceDate")]
        public DateTime? 开票日期 { get; set; }

        [JsonProperty("InvoiceOperatorName")]
        public string 开票人 { get; set; }

        [JsonProperty("InvoiceRemark")]
        public string 发票备注 { get; set; }

        [JsonProperty("InCash")]
        public decimal 本次结算金额 { get; set; }

        [JsonProperty("AccountName")]
        public string 结算账户 { get; set; }

        [JsonProperty("ChargeModeName")]
        public string 结算方式 { get; set; }

        /// <summary>
        /// The year-month value is kept as the raw string from JSON, with no date parsing.
        /// </summary>
        [JsonProperty("YearMonth")]
        public string 年月 { get; set; }
        /// <summary>
        /// 打印次数
        /// </summary>
        [JsonProperty("PrintCount")]
        public int 打印次数 { get; set; }
    }
}
