using Newtonsoft.Json;
using System;
namespace WelnoLin.TmplDto
{
    /// <summary>
    /// One row of a batch settlement print. Each property's JSON key is the server's field name,
    /// and the Chinese property name is what the report shows as the field. Renaming a property
    /// changes the field templates bind to. Changing a JsonProperty key breaks the match with the
    /// server. The inherited ServicesListModel members are added to these fields. The money fields
    /// are non-nullable decimal, so a key missing from the JSON leaves them at 0, and a JSON null
    /// in one of them fails deserialization.
    /// </summary>
    class BatchPrintJSDDetailModel : ServicesListModel
    {
        /// <summary>
        ///服务类别
        /// </summary>
        [JsonProperty("ServiceTypeName")]
        public string 服务类别 { get; set; }
        /// <summary>
        ///受理方式
        /// </summary>
        [JsonProperty("TakeStyleName")]
        public string 受理方式 { get; set; }
        /// <summary>
        ///服务单号
        /// </summary>
        [JsonProperty("BillId")]
        public string 服务单号 { get; set; }
        /// <summary>
        ///机器编号
        /// </summary>
        [JsonProperty("DeviceNo")]
        public string 机器编号 { get;set;}
        /// <summary>
        ///机器品牌
        /// </summary>
        [JsonProperty("ProductBrandName")]
        public string 机器品牌 { get; set; }
        /// <summary>
        ///机器类别
        /// </summary>
        [JsonProperty("ProductClassName")]
        public string 机器类别 { get; set; }
        /// <summary>
        ///机器型号
        /// </summary>
        [JsonProperty("ProductModelName")]
        public string 机器型号 { get; set; }
        /// <summary>
        ///序列号1
        /// </summary>
        [JsonProperty("ProductSn1")]
        public string 序列号1 { get; set; }
        /// <summary>
        ///故障描述
        /// </summary>
        [JsonProperty("Fault")]
        public string 故障描述 { get; set; }
        /// <summary>
        ///随机附件
        /// </summary>
        [JsonProperty("Accessory")]
        public string 随机附件 { get; set; }
        /// <summary>
        ///工分
        /// </summary>
        [JsonProperty("Point")]
        public decimal 工分 { get; set; }
        /// <summary>
        ///序列号2
        /// </summary>
        [JsonProperty("ProductSn2")]
        public string 序列号2 { get; set; }
        /// <summary>
        ///保修情况
        /// </summary>
        [JsonProperty("WarrantyName")]
        public string 保修情况 { get; set; }
        /// <summary>
        ///机器外观
        /// </summary>
        [JsonProperty("ProductAspect")]
        public string 机器外观 { get; set; }
        /// <summary>
        ///经销商
        /// </summary>
        [JsonProperty("BuyFrom")]
        public string 经销商 { get; set; }
        /// <summary>
        ///购买时间
        /// </summary>
        [JsonProperty("BuyDate")]
        public DateTime? 购买时间 { get; set; }
        /// <summary>
        ///购买发票
        /// </summary>
        [JsonProperty("BuyInvoice")]
        public string 购买发票 { get; set; }
        /// <summary>
        ///备注
        /// </summary>
        [JsonProperty("Remark")]
        public string 备注 { get; set; }
        /// <summary>
        ///配件费
        /// </summary>
        [JsonProperty("MaterailFee")]
        public decimal 配件费 { get; set; }
        /// <summary>
        ///服务费
        /// </summary>
        [JsonProperty("LaborFee")]
        public decimal 服务费 { get; set; }
        /// <summary>
        ///附加费
        /// </summary>
        [JsonProperty("AddFee")]
        public decimal 附加费 { get; set; }
        /// <summary>
        ///税率
        /// </summary>
        [JsonProperty("TaxRate")]
        public decimal 税率 { get; set; }
        /// <summary>
        ///税额
        /// </summary>
        [JsonProperty("TaxAmount")]
        public decimal 税额 { get; set; }
        /// <summary>
        ///价税合计费
        /// </summary>
        [JsonProperty("GoodsAmount")]
        public decimal 价税合计 { get; set; }
        /// <summary>
        ///优惠金额
        /// </summary>
        [JsonProperty("PreMoney")]
        public decimal 优惠金额 { get; set; }
        /// <summary>
        ///实际应收
        /// </summary>
        [JsonProperty("RealMoney")]
        public decimal 实际应收 { get; set; }
        /// <summary>
        ///本次现收
        /// </summary>
        [JsonProperty("InCash")]
        public decimal 本次现收 { get; set; }
        /// <summary>
        ///收款方式
        /// </summary>
        [JsonProperty("ChargeModeName")]
        public string 收款方式 { get; set; }
        /// <summary>
        ///收款账户
        /// </summary>
        [JsonProperty("AccountName")]
        public string 收款账户 { get; set; }
        /// <summary>
        ///收款日期
        /// </summary>
        [JsonProperty("ChargeDate")]
        public DateTime? 收款日期 { get; set; }
        /// <summary>
        ///收款人
        /// </summary>
        [JsonProperty("OperatorName")]
        public string 收款人 { get; set; }
    }
}
