using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace WelnoLin.TmplDto
{
    /// <summary>
    /// Expense claim with its item lines. 业务日期 is non-nullable DateTime, so a missing key leaves
    /// DateTime.MinValue. 报销金额 is read from Amount and is not summed from 明细 here, so it can differ
    /// from the sum of the lines. 打印次数 defaults to 0.
    /// </summary>
    class ExpenseModel:BaseModel
    {
        /// <summary>
        /// 网点名称
        /// </summary>
        [JsonProperty("BranchName")]
        public string 网点名称 { get; set; }
        /// <summary>
        /// 业务日期
        /// </summary>
        [JsonProperty("ExpenseDate")]
        public DateTime 业务日期 { get; set; }
        /// <summary>
        /// 报销人
        /// </summary>
        [JsonProperty("OperatorName")]
        public string 报销人 { get; set; }
        /// <summary>
        /// 报销总金额
        /// </summary>
        [JsonProperty("Amount")]
        public decimal 报销金额 { get; set; }
        /// <summary>
        /// 摘要
        /// </summary>
        [JsonProperty("Summary")]
        public string 摘要 { get; set; }
        /// <summary>
        /// 审核人
        /// </summary>
        [JsonProperty("ChkOperatorName")]
        public string 审核人 { get; set; }
        /// <summary>
        /// 审核时间
        /// </summary>
        [JsonProperty("ChkDate")]
        public DateTime? 审核日期 { get; set; }
        /// <summary>
        /// 发放人
        /// </summary>
        [JsonProperty("PaymentOperName")]
        public string 发放人 { get; set; }
        /// <summary>
        /// 发放日期
        /// </summary>
        [JsonProperty("PaymentDate")]
        public DateTime? 发放日期 { get; set; }
        /// <summary>
        /// 付款账户
        /// </summary>
        [JsonProperty("AccountName")]
        public string 付款账户 { get; set; }
        /// <summary>
        /// 付款方式
        /// </summary>
        [JsonProperty("ChargeModeName")]
        public string 付款方式 { get; set; }
        /// <summary>
        /// 关联业务
        /// </summary>
        [JsonProperty("CiteId")]
        public string 关联业务 { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("Remark")]
        public string 备注 { get; set; }
        /// <summary>
        /// 出发地点
        /// </summary>
        [JsonProperty("FromAdr")]
        public string 出发地点 { get; set; }
        /// <summary>
        /// 目的地点
        /// </summary>
        [JsonProperty("ToAdr")]
        public string 目的地点 { get; set; }
        /// <summary>
        /// 费用报销申请明细表信息
        /// </summary>
        [JsonProperty("ExpenseDetailModelList")]
        public IList<ExpenseDetailModel> 明细 { get; set; }
        /// <summary>
        ///打印次数
        /// </summary>
        [JsonProperty("PrintCount")]
        public int 打印次数 { get; set; }
    }
    /// <summary>
    /// One expense item. 金额 defaults to 0 when Price is missing.
    /// </summary>
    public class ExpenseDetailModel
    {
        /// <summary>
        /// 项目名称
        /// </summary>
        [JsonProperty("ItemName")]
        public string 项目名称 { get; set; }
        /// <summary>
        /// 金额
        /// </summary>
        [JsonProperty("Price")]
        public decimal 金额 { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("Remark")]
        public string 备注 { get; set; }
    }
}
