/*
 * Holds a purchase plan header and its detail rows as Newtonsoft.Json fills them. Each property
 * takes the JSON key named in its JsonProperty attribute, so the payload uses English keys while
 * the code reads the Chinese property names. PurchasePlanModel carries the header fields, a print
 * count, and a 明细 list of PurchasePlanDetailModel rows taken from "PlanDetails". The only computed
 * member is the detail's 配置: its setter stores raw DeviceConfig JSON, and its getter turns that
 * JSON into one line of readable text on every read.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace WelnoLin.TmplDto
{
    /// <summary>
    /// Header record. The non-nullable decimals, such as 价税合计, 税额 and 优惠金额, stay 0 when their key
    /// is absent, while the nullable dates and 开票金额 stay null. A consumer can therefore tell a
    /// missing date from a set one, but cannot tell a missing amount from zero.
    /// </summary>
    class PurchasePlanModel : BaseModel
    {
        #region 业务会话：主表 - [htmlEvent.purchasePlan.format.temp]
        /// <summary>结算帐户</summary>
        [JsonProperty("AccountName")]
        public String 结算帐户 { get; set; }
        /// <summary>供应商地址</summary>
        [JsonProperty("Adr")]
        public String 供应商地址 { get; set; }
        /// <summary>所属网点</summary>
        [JsonProperty("BranchName")]
        public String 所属网点 { get; set; }
        /// <summary>结算方式</summary>
        [JsonProperty("ChargeModeName")]
        public String 结算方式 { get; set; }
        /// <summary>审核日期</summary>
        [JsonProperty("ChkDate")]
        public DateTime? 审核日期 { get; set; }
        /// <summary>审核人</summary>
        [JsonProperty("ChkOperatorName")]
        public String 审核人 { get; set; }
        /// <summary>价税合计</summary>
        [JsonProperty("GoodsAmount")]
        public decimal 价税合计 { get; set; }
        /// <summary>本次付款</summary>
        [JsonProperty("InCash")]
        public decimal 本次现付 { get; set; }
        /// <summary>开票金额</summary>
        [JsonProperty("InvoiceAmount")]
        public decimal? 开票金额 { get; set; }
        /// <summary>发票类别</summary>
        [JsonProperty("InvoiceClassName")]
        public String 发票类别 { get; set; }
        /// <summary>开票日期</summary>
        [JsonProperty("InvoiceDate")]
        public DateTime? 开票日期 { get; set; }
        /// <summary>发票号码</summary>
        [JsonProperty("InvoiceNo")]
        public String 发票号码 { get; set; }
        /// <summary>联系人</summary>
        [JsonProperty("LinkMan")]
        public String 联系人 { get; set; }
        /// <summary>关联业务单号</summary>
        [JsonProperty("OperationId")]
        public String 关联业务单号 { get; set; }
        /// <summary>业务员</summary>
        [JsonProperty("OperatorName")]
        public String 业务员 { get; set; }
        /// <summary>优惠金额</summary>
        [JsonProperty("PreMoney")]
        public decimal 优惠金额 { get; set; }
        /// <summary>制单日期</summary>
        [JsonProperty("CreateTime")]
        public DateTime? 制单日期 { get; set; }
        /// <summary>业务日期</summary>
        [JsonProperty("PurchasePlanDate")]
        public DateTime? 业务日期 { get; set; }
        /// <summary>合计数量</summary>
        [JsonProperty("Qty")]
        public decimal 合计数量 { get; set; }
        /// <summary>备注</summary>
        [JsonProperty("Remark")]
        public String 备注 { get; set; }
        /// <summary>入库仓库</summary>
        [JsonProperty("StockName")]
        public String 入库仓库 { get; set; }
        /// <summary>供应商</summary>
        [JsonProperty("SupplierName")]
        public String 供应商 { get; set; }
        /// <summary>税额</summary>
        [JsonProperty("TaxAmount")]
        public decimal 税额 { get; set; }
        /// <summary>联系电话</summary>
        [JsonProperty("Tel")]
        public String 联系电话 { get; set; }
        /// <summary>金额</summary>
        [JsonProperty("Total")]
        public decimal 金额 { get; set; }
        #endregion

        #region 业务会话：明细 - [htmlEvent.purchasePlan.details.format.temp]
        /// <summary>明细</summary>
        [JsonProperty("PlanDetails")]
        public IList<PurchasePlanDetailModel> 明细 { get; set; }
        #endregion

        #region 业务会话：打印 - 打印次数
        /// <summary>打印次数</summary>
        [JsonProperty("PrintCount")]
        public int 打印次数 { get; set; }
        #endregion
    }

    /// <summary>
    /// 供应商报价单：明细 - [htmlEvent.purchasePlan.details.format.temp]
    /// </summary>
    class PurchasePlanDetailModel : GoodsBaseModel
    {
        #region 业务会话：- [htmlEvent.purchasePlan.details.format.temp]

        /// <summary>机器配置</summary>
        [JsonProperty("DeviceConfig")]
        public string 配置
        {
            // Reading never changes m_config, so the raw text kept by the setter stays intact, and
            // the same stored text always gives the same output.
            get
            {
                // Null, empty or whitespace-only text, such as "  ", skips the parser and falls
                // through to "". A row without a configuration therefore prints blank.
                if (!string.IsNullOrWhiteSpace(m_config))
                {
                    // The text is parsed again on every read. Text that is not a JSON array of
                    // DeviceConfigParams throws here, while the report reads the field. A literal
                    // "null" prints as an empty string.
                    var configs = JsonConvert.DeserializeObject<DeviceConfigParams[]>(m_config) ?? new DeviceConfigParams[0];
                    // Each element becomes 名称：Name，参数：Parameter，备注：Remark, and the elements are
                    // joined with a full-width semicolon. For example, two elements (A, B, C) and
                    // (D, E, F) give 名称：A，参数：B，备注：C；名称：D，参数：E，备注：F. Any member that is null adds
                    // nothing to its segment, and an empty array [] gives "".
                    return string.Join("；", configs.Select(m => "名称：" + m.Name + "，参数：" + m.Parameter + "，备注：" + m.Remark));
                }
                return "";
            }
            set
            {
                // Nothing is validated on assignment. Whatever text arrives under DeviceConfig is
                // stored untouched, and its shape is only checked when the getter parses it.
                m_config = value;
            }
        }
        /// <summary>
        /// Backing store for 配置. It is private and has no JsonProperty attribute, so
        /// Newtonsoft.Json neither fills it nor writes it. It receives data only through the 配置
        /// setter.
        /// </summary>
        private string m_config { get; set; }

        /// <summary>价税合计</summary>
        [JsonProperty("GoodsAmount")]
        public Decimal 价税合计 { get; set; }
        /// <summary>保修期</summary>
        [JsonProperty("MaintenancePeriod")]
        public String 保修期 { get; set; }
        /// <summary>单价</summary>
        [JsonProperty("Price")]
        public Decimal 单价 { get; set; }
        /// <summary>产品类别</summary>
        [JsonProperty("ProductClassName")]
        public String 产品类别 { get; set; }
        /// <summary>数量</summary>
        [JsonProperty("Qty")]
        public Decimal 数量 { get; set; }
        /// <summary>备注</summary>
        [JsonProperty("Remark")]
        public String 备注 { get; set; }
        /// <summary>序列号</summary>
        [JsonProperty("Sn")]
        public String 序列号 { get; set; }
        /// <summary>关联业务单号</summary>
        [JsonProperty("TargetBillId")]
        public String 关联业务单号 { get; set; }
        /// <summary>税额</summary>
        [JsonProperty("TaxAmount")]
        public Decimal 税额 { get; set; }
        /// <summary>税率</summary>
        [JsonProperty("TaxRate")]
        public Decimal 税率 { get; set; }
        /// <summary>金额</summary>
        [JsonProperty("Total")]
        public Decimal 金额 { get; set; }
        /// <summary>库位</summary>
        [JsonProperty("StockLocName")]
        public String 库位 { get; set; }
        #endregion
    }
}
