using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Web;

namespace WelnoLin.TmplDto
{
    /// <summary>
    /// 收支单
    /// </summary>
    class IncomeExpensesModel : BaseModel
    {
        /// <summary>
        /// 结算账户
        /// </summary>
        [JsonProperty("AccountName")]
        public string 结算账户 { get; set; }
        /// <summary>
        /// 所属网点
        /// </summary>
        [JsonProperty("BranchName")]
        public string 所属网点 { get; set; }
        /// <summary>
        /// 收支项目
        /// </summary>
        [JsonProperty("ChargeItemName")]
        public string 收支项目 { get; set; }
        /// <summary>
        /// 结算方式
        /// </summary>
        [JsonProperty("ChargeModeName")]
        public string 结算方式 { get; set; }
        /// <summary>
        /// 支票号码
        /// </summary>
        [JsonProperty("CheckNo")]
        public string 支票号码 { get; set; }
        /// <summary>
        /// 审核日期
        /// </summary>
        [JsonProperty("ChkDate")]
        public DateTime? 审核日期 { get; set; }
        /// <summary>
        /// 审核人
        /// </summary>
        [JsonProperty("ChkOperatorName")]
        public string 审核人 { get; set; }
        /// <summary>
        /// 往来单位
        /// </summary>
        [JsonProperty("CustomerName")]
        public string 往来单位 { get; set; }
        /// <summary>
        /// 往来单位编号
        /// </summary>
        [JsonProperty("CustomerNo")]
        public string 往来单位编号 { get; set; }
        /// <summary>
        /// 应付金额
        /// </summary>
        [JsonProperty("DueMoney")]
        public decimal 应付金额 { get; set; }
        /// <summary>
        /// 制单时间
        /// </summary>
        [JsonProperty("IncomeExpensesDate")]
        public DateTime? 制单时间 { get; set; }
        /// <summary>
        /// 开票金额
        /// </summary>
        [JsonProperty("InvoiceAmount")]
        public decimal? 开票金额 { get; set; }
        /// <summary>
        /// 发票类别
        /// </summary>
        [JsonProperty("InvoiceClassName")]
        public string 发票类别 { get; set; }
        /// <summary>
        /// 开票日期
        /// </summary>
        [JsonProperty("InvoiceDate")]
        public DateTime? 开票日期 { get; set; }
        /// <summary>
        /// 发票号码
        /// </summary>
        [JsonProperty("InvoiceNo")]
        public string 发票号码 { get; set; }
        /// <summary>
        /// 经办人
        /// </summary>
        [JsonProperty("OperatorName")]
        public string 经办人 { get; set; }
        /// <summary>
        /// 优惠金额
        /// </summary>
        [JsonProperty("PreMoney")]
        public decimal 优惠金额 { get; set; }
        /// <summary>
        /// 实付金额
        /// </summary>
        [JsonProperty("RealDueMoney")]
        public decimal 实付金额 { get; set; }
        /// <summary>
        /// 实收金额
        /// </summary>
        [JsonProperty("RealRecMoney")]
        public decimal 实收金额 { get; set; }
        /// <summary>
        /// 应收金额
        /// </summary>
        [JsonProperty("RecMoney")]
        public decimal 应收金额 { get; set; }
        /// <summary>
        /// 应收应付类别
        /// </summary>
        [JsonProperty("RecType")]
        public string 应收应付类别 { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("Remark")]
        public string 备注 { get; set; }
        /// <summary>
        /// 单据类别
        /// </summary>
        [JsonProperty("Type")]
        public string 单据类别 { get; set; }
        /// <summary>
        /// 凭证号码
        /// </summary>
        [JsonProperty("VoucherNo")]
        public string 凭证号码 { get; set; }
        /// <summary>
        /// Raw customer-type code behind the readable label; the mapping matches the one in the
        /// write-off bill, so a code change must be made in both places.
        /// </summary>
        private int _cusType;
        /// <summary>
        /// 客户类别
        /// </summary>
        [JsonProperty("CusType")]
        public string 客户类别
        {
            // Codes 1 to 5 map to fixed labels; anything else, including 0 from a failed parse,
            // prints as an empty string.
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
            // TryParse sets i to 0 when the text is null, empty or not a number, so the label
            // silently becomes empty.
            set
            {
                int i;
                int.TryParse(value, out i);
                _cusType = i;
            }
        }
        /// <summary>
        /// 部门
        /// </summary>
        [JsonProperty("DepartmentName")]
        public string 业务部门 { get; set; }
        /// <summary>
        /// 摘要
        /// </summary>
        [JsonProperty("Summary")]
        public string 摘要 { get; set; }
        /// <summary>
        /// 明细
        /// </summary>
        [JsonProperty("Details")]
        public IList<IncomeExpensesDetailModel> 明细 { get; set; }
        /// <summary>
        /// 打印次数
        /// </summary>
        [JsonProperty("PrintCount")]
        public int 打印次数 { get; set; }

        /// <summary>
        /// Starts as an empty list so a template can bind to it even when the JSON has no
        /// ChargeItems; an explicit JSON null still replaces it with null.
        /// </summary>
        [JsonProperty("ChargeItems")]
        public IList<ChargeItemsModel> 收支明细 { get; set; } = new List<ChargeItemsModel>();
    }
    /// <summary>
    /// One linked bill settled by this income or expense document; unlike ChargeItemsModel it
    /// carries amounts already settled and still open.
    /// </summary>
    class IncomeExpensesDetailModel
    {
        /// <summary>
        /// 结算账户
        /// </summary>
        [JsonProperty("AccountName")]
        public string 结算账户 { get; set; }
        /// <summary>
        /// 总金额
        /// </summary>
        [JsonProperty("Amount")]
        public decimal 总金额 { get; set; }
        /// <summary>
        /// 取消金额
        /// </summary>
        [JsonProperty("CancelAmount")]
        public decimal 取消金额 { get; set; }
        /// <summary>
        /// 冲抵日期
        /// </summary>
        [JsonProperty("CancelDate")]
        public DateTime? 取消日期 { get; set; }
        /// <summary>
        /// 冲抵原因
        /// </summary>
        [JsonProperty("CancelReason")]
        public string 取消原因 { get; set; }
        /// <summary>
        /// 制单人
        /// </summary>
        [JsonProperty("CreateMemberName")]
        public string 制单人 { get; set; }
        /// <summary>
        /// 制单日期
        /// </summary>
        [JsonProperty("CreateTime")]
        public DateTime? 制单时间 { get; set; }
        /// <summary>
        /// 已结算金额
        /// </summary>
        [JsonProperty("HaveAmount")]
        public decimal 已结算金额 { get; set; }
        /// <summary>
        /// 现结金额
        /// </summary>
        [JsonProperty("InCash")]
        public decimal 现结金额 { get; set; }
        /// <summary>
        /// 发票日期
        /// </summary>
        [JsonProperty("InvoiceDate")]
        public DateTime? 开票日期 { get; set; }
        /// <summary>
        /// 发票金额
        /// </summary>
        [JsonProperty("InvoiceMoney")]
        public decimal 发票金额 { get; set; }
        /// <summary>
        /// 发票号码
        /// </summary>
        [JsonProperty("InvoiceNo")]
        public string 发票号码 { get; set; }
        /// <summary>
        /// 金额
        /// </summary>
        [JsonProperty("Money")]
        public decimal 金额 { get; set; }
        /// <summary>
        /// 未结清金额
        /// </summary>
        [JsonProperty("NotChargeAmount")]
        public decimal 未结算金额 { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("Remark")]
        public string 备注 { get; set; }
        /// <summary>
        /// 到期提醒
        /// </summary>
        [JsonProperty("RemindDate")]
        public DateTime? 提醒日期 { get; set; }
        /// <summary>
        /// 关联单号
        /// </summary>
        [JsonProperty("TargetBillId")]
        public string 关联单号 { get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        [JsonProperty("Type")]
        public string 应收应付类别 { get; set; }
    }
    /// <summary>
    /// 收支项目
    /// </summary>
    class ChargeItemsModel
    {
        /// <summary>
        /// 收支项目
        /// </summary>
        [JsonProperty("ChargeItemName")]
        public string 收支项目 { get; set; }
        /// <summary>
        /// 金额
        /// </summary>
        [JsonProperty("Money")]
        public decimal 金额 { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("Remark")]
        public string 备注 { get; set; }
    }
}
