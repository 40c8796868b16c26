/*
 * Maps a purchase or purchase-return document from JSON: supplier, payment, invoice, tax and audit
 * fields, plus a list of PurchaseDetailModel lines. 单据类型 turns the numeric Type into a label. Each
 * detail line formats its configuration JSON into readable text. All amounts, including tax,
 * tax-inclusive totals, paid and unpaid, are taken as given; none are calculated here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace WelnoLin.TmplDto
{
    internal class PurchaseModel:BaseModel
    {
        [JsonProperty("AccountName")]
        public string 结算帐户 { get; set; }

        [JsonProperty("Adr")]
        public string 供应商地址 { get; set; }

        [JsonProperty("BranchName")]
        public string 所属网点 { get; set; }

        [JsonProperty("ChargeModeName")]
        public string 结算方式 { get; set; }

        [JsonProperty("ChkDate")]
        public DateTime? 审核日期 { get; set; }

        [JsonProperty("ChkOperatorName")]
        public string 审核人 { get; set; }

        [JsonProperty("GoodsAmount")]
        public decimal 价税合计 { get; set; }

        [JsonProperty("InCash")]
        public decimal 本次现付 { get; set; }

        /// <summary>
        /// The paid amount and the unpaid amount are separate inputs and are not checked against
        /// each other.
        /// </summary>
        [JsonProperty("HaveAmount")]
        public decimal 已付收金额 { get; set; }

        [JsonProperty("NotChargeAmount")]
        public decimal 未付收金额 { get; set; }

        [JsonProperty("InvoiceAmount")]
        public decimal? 开票金额 { get; set; }

        [JsonProperty("InvoiceClassName")]
        public string 发票类别 { get; set; }

        [JsonProperty("InvoiceDate")]
        public DateTime? 开票日期 { get; set; }

        [JsonProperty("InvoiceNo")]
        public string 发票号码 { get; set; }

        [JsonProperty("LinkMan")]
        public string 联系人 { get; set; }

        [JsonProperty("OperationId")]
        public string 关联业务单号 { get; set; }

        [JsonProperty("OperatorName")]
        public string 业务员 { get; set; }

        [JsonProperty("PreMoney")]
        public decimal 优惠金额 { get; set; }

        [JsonProperty("PurchaseDate")]
        public DateTime? 业务日期 { get; set; }

        /// <summary>
        /// This is non-nullable, unlike 业务日期; a missing CreateTime leaves DateTime.MinValue.
        /// </summary>
        [JsonProperty("CreateTime")]
        public DateTime 制单日期 { get; set; }

        [JsonProperty("Qty")]
        public decimal 合计数量 { get; set; }

        [JsonProperty("Remark")]
        public string 备注 { get; set; }

        [JsonProperty("StockName")]
        public string 入库仓库 { get; set; }

        [JsonProperty("SupplierName")]
        public string 供应商 { get; set; }

        [JsonProperty("TaxAmount")]
        public decimal 税额 { get; set; }

        [JsonProperty("Tel")]
        public string 联系电话 { get; set; }

        [JsonProperty("Total")]
        public decimal 金额 { get; set; }

        /// <summary>
        /// Document type code; only 1 means a purchase order.
        /// </summary>
        private int _type = 0;

        [JsonProperty("Type")]
        public string 单据类型
        {
            get
            {
                // Only 1 reads as 采购单. The initial 0, other numbers and unparseable text all read
                // as 退货单.
                return (_type == 1 ? "采购单" : "退货单");
            }
            set
            {
                int type = 0;
                // A failed parse leaves 0, so invalid input reads as a return.
                int.TryParse(value, out type);
                _type = type;
            }
        }

        /// <summary>
        /// Filled from the PurchaseDetails key rather than Details; it stays null if that key is
        /// missing.
        /// </summary>
        [JsonProperty("PurchaseDetails")]
        public IList<PurchaseDetailModel> 明细 { get; set; }

        /// <summary>
        /// 打印次数
        /// </summary>
        [JsonProperty("PrintCount")]
        public int 打印次数 { get; set; }
    }

    /// <summary>
    /// One purchased goods line, with the fields from GoodsBaseModel included.
    /// </summary>
    internal class PurchaseDetailModel: GoodsBaseModel
    {
        /// <summary>
        /// Raw configuration JSON as it was assigned, parsed only when 配置 is read.
        /// </summary>
        private string m_config;

        [JsonProperty("DeviceConfig")]
        public string 配置
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(m_config))
                {
                    // Each read deserializes again, with null treated as an empty array, and joins
                    // the entries with "；". For example, one entry gives "名称：A，参数：B，备注：C".
                    var configs = JsonConvert.DeserializeObject<DeviceConfigParams[]>(m_config) ?? new DeviceConfigParams[0];
                    return string.Join("；",
                        configs.Select(m =>
                            "名称：" + m.Name + "，参数：" + m.Parameter +
                            "，备注：" + m.Remark));
                }
                else return "";
            }
            set { m_config = value; }
        }

        [JsonProperty("GoodsAmount")]
        public decimal 价税合计 { get; set; }

        /// <summary>
        /// The warranty period is kept as free text, not as a date or a number.
        /// </summary>
        [JsonProperty("MaintenancePeriod")]
        public string 保修期 { get; set; }

        [JsonProperty("Price")]
        public decimal 单价 { get; set; }

        [JsonProperty("ProductClassName")]
        public string 产品类别 { get; set; }

        [JsonProperty("Qty")]
        public decimal 数量 { get; set; }

        [JsonProperty("Remark")]
        public string 备注 { get; set; }

        [JsonProperty("Sn")]
        public string 序列号 { get; set; }

        [JsonProperty("TargetBillId")]
        public string 关联业务单号 { get; set; }

        [JsonProperty("TaxAmount")]
        public decimal 税额 { get; set; }

        /// <summary>
        /// The tax rate is stored as a decimal but not used here; 税额, 金额 and 价税合计 each come
        /// directly from the JSON.
        /// </summary>
        [JsonProperty("TaxRate")]
        public decimal 税率 { get; set; }

        [JsonProperty("Total")]
        public decimal 金额 { get; set; }

        /// <summary>
        /// Storage location name for the line, separate from the header's 入库仓库.
        /// </summary>
        [JsonProperty("StockLocName")]
        public string 库位 { get; set; }


    }
}
