using System;

namespace WelnoLin.TmplDto
{
    /// <summary>
    /// 服务 送修收货
    /// </summary>
    public class RepairRcvModel
    {

        /// <summary>
        /// 送修发货Id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 收货日期
        /// </summary>
        public DateTime RcvDate { get; set; }

        /// <summary>
        /// 送修成本
        /// </summary>
        public decimal RepairCost { get; set; }

        /// <summary>
        /// 现金支付
        /// </summary>
        public decimal CashPay { get; set; }

        /// <summary>
        /// 结算方式Id
        /// </summary>
        public int? ChargeModeId { get; set; }

        /// <summary>
        /// 账户Id
        /// </summary>
        public int? AccountId { get; set; }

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
        /// 备注
        /// </summary>
        public string Remark { get; set; }
    }
}
