/*
 * Maps a maintenance contract from JSON for printing: contract, customer, payment, invoice and
 * audit fields, plus a list of covered devices in DetailModel. Most properties pass their values
 * straight through. 当前状态 is the exception: it combines a stored status code with the contract's
 * start and end dates and the current clock. Its text can therefore change from one read to the
 * next without any field changing.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WelnoLin.TmplDto
{
    internal class MaintenanceContractPrintModel:BaseModel
    {
        [JsonProperty("ContractTypeName")]
        public string 合同类别 { get; set; }

        [JsonProperty("ContractNo")]
        public string 合同编号 { get; set; }

        /// <summary>
        /// Status code parsed from CurStatus: 2 and 1 have fixed labels, and every other value
        /// falls through to the date checks.
        /// </summary>
        private int _curStatus;

        [JsonProperty("CurStatus")]
        public string 当前状态
        {
            get {
                // The codes are checked before the dates, so a contract marked 1 reads as 已终止 even
                // inside its date range.
                if (_curStatus == 2)
                {
                    return "待审核";
                }
                else if (_curStatus == 1)
                    return "已终止";
                else if(DateTime.Now<起始日期)
                {
                    // With code 0 and a start date next month, the status is 将执行. With the start
                    // date past and the end date tomorrow, it is 执行中. Once the end date has
                    // passed, it is 已到期. DateTime.Now is compared as local time.
                    return "将执行";
                }
                else if (DateTime.Now < 终止日期)
                {
                    return "执行中";
                }
                else
                    return "已到期";
            }
            set
            {
                int curStatus;
                // Non-numeric or null text parses to 0, which sends reads to the date-based
                // branches.
                int.TryParse(value, out curStatus);
                _curStatus = curStatus;
            }
        }

        [JsonProperty("ContractDate")]
        public DateTime 签约日期 { get; set; }

        [JsonProperty("OperatorName")]
        public string 业务员 { get; set; }

        [JsonProperty("CustomerName")]
        public string 客户名称 { get; set; }

        [JsonProperty("LinkMan")]
        public string 联系人 { get; set; }

        [JsonProperty("Tel")]
        public string 联系电话 { get; set; }

        [JsonProperty("Adr")]
        public string 地址 { get; set; }

        /// <summary>
        /// This is not nullable; if StartDate is missing it stays DateTime.MinValue, so the 将执行
        /// branch can never match.
        /// </summary>
        [JsonProperty("StartDate")]
        public DateTime 起始日期 { get; set; }

        [JsonProperty("EndDate")]
        public DateTime 终止日期 { get; set; }

        [JsonProperty("Summary")]
        public string 合同条款 { get; set; }

        [JsonProperty("Amount")]
        public decimal 合同金额 { get; set; }

        [JsonProperty("InCash")]
        public decimal 现收金额 { get; set; }
        [JsonProperty("Remark")]
        public string 备注 { get; set; }

        [JsonProperty("ChargeModeName")]
        public string 结算方式 { get; set; }

        [JsonProperty("AccountName")]
        public string 结算账户 { get; set; }

        [JsonProperty("InvoiceAmount")]
        public decimal? 开票金额 { get; set; }

        [JsonProperty("InvoiceClassName")]
        public string 发票类别 { get; set; }

        [JsonProperty("InvoiceNo")]
        public string 发票号码 { get; set; }

        [JsonProperty("InvoiceDate")]
        public DateTime? 开票日期 { get; set; }

        [JsonProperty("ChkDate")]
        public DateTime? 审核时间 { get; set; }

        [JsonProperty("ChkOperatorName")]
        public string 审核人 { get; set; }

        [JsonProperty("CreateTime")]
        public DateTime 创建时间 { get; set; }

        [JsonProperty("CreateMemberName")]
        public string 创建人 { get; set; }
        /// <summary>
        /// Covered devices; null when the JSON has no Details array.
        /// </summary>
        [JsonProperty("Details")]
        public List<DetailModel> 明细 { get; set; }
    }
    /// <summary>
    /// One device under the contract, with its service level and three free-of-charge flags.
    /// </summary>
    public class DetailModel
    {
        [JsonProperty("ProductBrandName")]
        public string 机器品牌 { get; set; }
        [JsonProperty("ProductClassName")]
        public string 机器类别 { get; set; }
        [JsonProperty("ProductModelName")]
        public string 机器型号 { get; set; }
        [JsonProperty("DeviceNo")]
        public string 机器编号 { get; set; }
        [JsonProperty("ProductSn")]
        public string 序列号 { get; set; }
        /// <summary>
        /// 是否免费维修
        /// </summary>
        [JsonProperty("IsRepair")]
        public bool 是否免费维修 { get; set; }
        /// <summary>
        /// 是否免耗材费
        /// </summary>
        [JsonProperty("IsConsumables")]
        public bool 是否免耗材费 { get; set; }
        /// <summary>
        /// 是否免配件费
        /// </summary>
        [JsonProperty("IsMaterial")]
        public bool 是否免配件费 { get; set; }
        [JsonProperty("ServiceLevelName")]
        public string 服务级别 { get; set; }
        [JsonProperty("Remark")]
        public string 备注 { get; set; }
    }
}
