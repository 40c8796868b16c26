using System;
using Newtonsoft.Json;

namespace WelnoLin.TmplDto
{
    /// <summary>
    /// 服务单结算模型
    /// </summary>
    public class ServicesSettlementModel
    {
        /// <summary>
        /// 结算日期
        /// </summary>
        public DateTime ChargeDate { get; set; }

        /// <summary>
        /// 操作员Id
        /// </summary>
        public int OperatorId { get; set; }

        /// <summary>
        /// 发票金额
        /// </summary>
        public decimal? InvoiceAmount { get; set; }

        /// <summary>
        /// 发票类别Id
        /// </summary>
        public int? InvoiceClassId { get; set; }

        /// <summary>
        /// 发票号码
        /// </summary>
        public string InvoiceNo { get; set; }

        /// <summary>
        /// 凭证号码
        /// </summary>
        public string VoucherNo { get; set; }

        /// <summary>
        /// 发票日期
        /// </summary>
        public DateTime? InvoiceDate { get; set; }

        /// <summary>
        /// 附加费
        /// </summary>
        [JsonProperty("AddFee")]
        public decimal 附加费 { get; set; }

        /// <summary>
        /// 税率
        /// </summary>
        [JsonProperty("TaxRate")]
        public decimal 税率 { get; set; }

        /// <summary>
        /// 优惠金额
        /// </summary>
        [JsonProperty("PreMoney")]
        public decimal 优惠金额 { get; set; }

        /// <summary>
        /// 本次现收
        /// </summary>
        [JsonProperty("InCash")]
        public decimal 本次现收 { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("Remark")]
        public string Remark { get; set; }

        /// <summary>
        /// 结算方式
        /// </summary>
        [JsonProperty("ChargeModeName")]
        public string 结算方式 { get; set; }

        /// <summary>
        /// 结算账户
        /// </summary>
        [JsonProperty("AccountName")]
        public string 结算账户 { get; set; }

        /// <summary>
        /// 额外成本
        /// </summary>
        public decimal ExtraCost { get; set; }

        /// <summary>
        /// 工分
        /// </summary>
        public decimal dPoint { get; set; }

        /// <summary>
        /// 维修保修截止
        /// </summary>
        public DateTime? WarrantyEndDate { get; set; }

        /// <summary>
        /// 保修范围
        /// </summary>
        public string WarrantyBound { get; set; }

        /// <summary>
        /// 物品去向
        /// </summary>
        public int? GoodsGoneId { get; set; }

        /// <summary>
        /// 交接日期
        /// </summary>
        public DateTime? ConnectDate { get; set; }
    }
}
