/*
 * Holds the JSON shapes of several bill types: invoices, shortage bills with their lines, lease
 * change bills with device lines, lease charge bills with metered and non-metered lines, and lease
 * contracts with their devices. Each Chinese-named property is bound by a JsonProperty attribute
 * to an English JSON key, and Newtonsoft.Json uses that key to match payload keys to members.
 * Coded fields arrive as strings, are stored as ints by int.TryParse in their setters, and are
 * turned into Chinese labels by their getters, so readers of the model get text while the payload
 * carries numbers. Parent bills hold their child lists, which are filled in the same
 * deserialization pass.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace WelnoLin.TmplDto
{
    /// <summary>
    /// Invoice header with date, customer, operator, number, amount and print count. 发票金额 is a
    /// nullable decimal, so a missing or null InvoiceAmount stays null rather than 0, while a
    /// missing PrintCount gives 0.
    /// </summary>
    class InvoiceModel : BaseModel
    {
        /// <summary>
        /// 开票日期
        /// </summary>
        [JsonProperty("InvoiceDate")]
        public DateTime 开票日期 { get; set; }
        /// <summary>
        /// 客户名称
        /// </summary>
        [JsonProperty("CustomerName")]
        public string 客户名称 { get; set; }
        /// <summary>
        /// 客户地址
        /// </summary>
        [JsonProperty("Adr")]
        public string 客户地址 { get; set; }
        /// <summary>
        /// 客户电话
        /// </summary>
        [JsonProperty("Tel")]
        public string 客户电话 { get; set; }
        /// <summary>
        /// 经办人
        /// </summary>
        [JsonProperty("OperatorName")]
        public string 经办人 { get; set; }
        /// <summary>
        /// 发票号码
        /// </summary>
        [JsonProperty("InvoiceNo")]
        public string 发票号码 { get; set; }
        /// <summary>
        /// 发票金额
        /// </summary>
        [JsonProperty("InvoiceAmount")]
        public decimal? 发票金额 { get; set; }
        /// <summary>
        /// 打印次数
        /// </summary>
        [JsonProperty("PrintCount")]
        public int 打印次数 { get; set; }
    }
    /// <summary>
    /// Shortage bill header with its lines in 明细, which has no initializer and so stays null when
    /// the Details key is absent. The bill type is held as an int code and shown through 单据类型 as
    /// one of two labels.
    /// </summary>
    class LackModel : BaseModel
    {
        /// <summary>
        /// Backing code for 单据类型. It stays 0 when the Type key is absent, because the setter then
        /// never runs.
        /// </summary>
        private int _type;
        /// <summary>
        /// 制单人
        /// </summary>
        [JsonProperty("CreateMemberName")]
        public string 制单人 { get; set; }
        /// <summary>
        /// 业务日期
        /// </summary>
        [JsonProperty("LackDate")]
        public DateTime? 业务日期 { get; set; }
        /// <summary>
        /// 制单日期
        /// </summary>
        [JsonProperty("CreateTime")]
        public DateTime 制单日期 { get; set; }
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
        /// 申请人
        /// </summary>
        [JsonProperty("OperatorName")]
        public string 申请人 { get; set; }
        /// <summary>
        /// 合计数量
        /// </summary>
        [JsonProperty("Qty")]
        public decimal 合计数量 { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("Remark")]
        public string 备注 { get; set; }
        /// <summary>
        /// 单据类型
        /// </summary>
        [JsonProperty("Type")]
        public string 单据类型
        {
            // Maps the stored code to one of two labels; there is no blank case here.
            get
            {
                // Only an exact 1 selects the first label. The values 0, 2, negative numbers and
                // anything that failed to parse all fall through, so a missing Type key reads as
                // 维修缺件.
                if (_type == 1)
                    return "销售缺件";
                return "维修缺件";
            }
            // Serializing this model writes the label, not the number. Such a label read back
            // through this setter does not parse and becomes 0.
            set
            {
                int i = 0;
                // int.TryParse returns false for null, empty or non-integer text and still writes
                // 0 to i, so bad input becomes code 0 instead of throwing. Example: "1" gives 1, "
                // 1 " also gives 1 because surrounding whitespace is accepted, and "1.0" or "abc"
                // give 0.
                int.TryParse(value, out i);
                _type = i;
            }
        }
        /// <summary>
        /// 明细
        /// </summary>
        [JsonProperty("Details")]
        public IList<LackDetailModel> 明细 { get; set; }
        /// <summary>
        /// 打印次数
        /// </summary>
        [JsonProperty("PrintCount")]
        public int 打印次数 { get; set; }
    }
    /// <summary>
    /// One shortage line. The goods fields come from GoodsBaseModel, and this class adds quantity,
    /// 采购数量, a remark and the id of the referenced bill. Both quantities are decimal, so fractional
    /// values are kept.
    /// </summary>
    class LackDetailModel : GoodsBaseModel
    {
        /// <summary>
        /// 数量
        /// </summary>
        [JsonProperty("Qty")]
        public decimal 数量 { get; set; }
        /// <summary>
        /// 采购数量
        /// </summary>
        [JsonProperty("InQty")]
        public decimal 采购数量 { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("Remark")]
        public string 备注 { get; set; }
        /// <summary>
        /// 引用单据编号
        /// </summary>
        [JsonProperty("TargetBillId")]
        public string 引用单据编号 { get; set; }
    }

    /// <summary>
    /// Lease change bill header: contract, customer, branch, rent, deposit and period figures, plus
    /// two coded fields shown as labels. The changed devices are in 明细, bound to the
    /// LeaseChangeDevices key; that list has no initializer and is null when the key is absent.
    /// </summary>
    class LeaseChangeModel : BaseModel
    {
        /// <summary>
        /// Code behind 业务类别, filled from LeaseType. It is 0 when the key is missing or the text
        /// does not parse.
        /// </summary>
        private int _leaseType;
        /// <summary>
        /// Code behind 变更类别, filled from Type. Unlike _leaseType, a 0 here maps to a real label.
        /// </summary>
        private int _type;
        /// <summary>
        /// 单据编号
        /// </summary>
        [JsonProperty("LeaseBillId")]
        public string 单据编号 { get; set; }
        /// <summary>
        /// 客户地址
        /// </summary>
        [JsonProperty("Adr")]
        public string 客户地址 { get; set; }
        /// <summary>
        /// 所属网点
        /// </summary>
        [JsonProperty("BranchName")]
        public string 所属网点 { get; set; }
        /// <summary>
        /// 换机时间
        /// </summary>
        [JsonProperty("ChangeDate")]
        public DateTime? 换机时间 { get; set; }
        /// <summary>
        /// 结算周期
        /// </summary>
        [JsonProperty("ChargeCycle")]
        public int 结算周期 { get; set; }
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
        /// 合同编号
        /// </summary>
        [JsonProperty("ContractNo")]
        public string 合同编号 { get; set; }
        /// <summary>
        /// 客户联系人
        /// </summary>
        [JsonProperty("LinkMan")]
        public string 客户联系人 { get; set; }
        /// <summary>
        /// 客户名称
        /// </summary>
        [JsonProperty("CustomerName")]
        public string 客户名称 { get; set; }
        /// <summary>
        /// 客户编号
        /// </summary>
        [JsonProperty("CustomerNo")]
        public string 客户编号 { get; set; }
        /// <summary>
        /// 押金
        /// </summary>
        [JsonProperty("Deposit")]
        public decimal 押金 { get; set; }
        /// <summary>
        /// 终止日期
        /// </summary>
        [JsonProperty("EndDate")]
        public DateTime? 终止日期 { get; set; }
        /// <summary>
        /// 业务类别
        /// </summary>
        [JsonProperty("LeaseType")]
        public string 业务类别
        {
            // Turns the stored code into the label that readers of the model see.
            get
            {
                // Codes 1 to 3 have labels. A 0, which comes from a missing or unparsable
                // LeaseType, and any other number give an empty string, so the output shows a
                // blank instead of a wrong type.
                switch (_leaseType)
                {
                    case 1:
                        return "抄表类租赁";
                    case 2:
                        return "非抄表类租赁";
                    case 3:
                        return "全保";
                    default:
                        return "";
                }
            }
            // Receives the raw LeaseType text. The getter never returns it again; only the parsed
            // code is kept.
            set
            {
                int i;
                // Failure leaves 0, which the getter above shows as blank.
                int.TryParse(value, out i);
                _leaseType = i;
            }
        }
        /// <summary>
        /// 经办人
        /// </summary>
        [JsonProperty("OperatorName")]
        public string 经办人 { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("Remark")]
        public string 备注 { get; set; }
        /// <summary>
        /// 每期租金
        /// </summary>
        [JsonProperty("Rent")]
        public decimal 每期租金 { get; set; }
        /// <summary>
        /// 起始日期
        /// </summary>
        [JsonProperty("StartDate")]
        public DateTime? 起始日期 { get; set; }
        /// <summary>
        /// 联系电话
        /// </summary>
        [JsonProperty("Tel")]
        public string 联系电话 { get; set; }
        /// <summary>
        /// 金额
        /// </summary>
        [JsonProperty("Total")]
        public decimal 金额 { get; set; }
        /// <summary>
        /// 总期数
        /// </summary>
        [JsonProperty("TotalCycle")]
        public int 总期数 { get; set; }
        /// <summary>
        /// 总天数
        /// </summary>
        [JsonProperty("TotalDays")]
        public int 总天数 { get; set; }
        /// <summary>
        /// 变更类别
        /// </summary>
        [JsonProperty("Type")]
        public string 变更类别
        {
            // Unlike 业务类别, the default code here produces a label rather than a blank.
            get
            {
                // Five codes, 0 to 4, are labelled. Because 0 is 退机, a missing or unparsable Type
                // shows 退机 instead of a blank. Example: "2" shows 换机, and "7" shows an empty
                // string.
                switch (_type)
                {
                    case 0:
                        return "退机";
                    case 1:
                        return "增机";
                    case 2:
                        return "换机";
                    case 3:
                        return "合同解约";
                    case 4:
                        return "信息变更";
                    default:
                        return "";
                }
            }
            set
            {
                // Parse failure gives 0, and 0 is a labelled code, so once stored, bad input
                // cannot be told apart from a real 退机.
                int i;
                int.TryParse(value, out i);
                _type = i;
            }
        }
        /// <summary>
        /// 明细
        /// </summary>
        [JsonProperty("LeaseChangeDevices")]
        public IList<LeaseChangeDetailModel> 明细 { get; set; }
        /// <summary>
        /// 打印次数
        /// </summary>
        [JsonProperty("PrintCount")]
        public int 打印次数 { get; set; }
        /// <summary>
        /// 联系人部门
        /// </summary>
        [JsonProperty("CustomerDept")]
        public string 联系人部门 { get; set; }
    }
    /// <summary>
    /// One device line of a lease change. It has no base class, so every field is declared here.
    /// The device configuration arrives as JSON text and is read back as a formatted one-line
    /// summary.
    /// </summary>
    class LeaseChangeDetailModel
    {
        /// <summary>
        /// Raw text from the DeviceConfig key, kept unparsed until the getter runs.
        /// </summary>
        private string m_config;
        /// <summary>
        /// 机器配置
        /// </summary>
        [JsonProperty("DeviceConfig")]
        public string 机器配置
        {
            // Builds the summary from m_config on every read.
            get
            {
                // Null, empty and whitespace-only input skip parsing.
                if (!string.IsNullOrWhiteSpace(m_config))
                {
                    // Parsing happens on every read, not once on set, so malformed JSON throws
                    // from this getter. A literal null document yields an empty array and
                    // therefore an empty result.
                    var configs = JsonConvert.DeserializeObject<DeviceConfigParams[]>(m_config) ?? new DeviceConfigParams[0];
                    // Each entry becomes 名称：Name，参数：Parameter，备注：Remark, and entries are joined
                    // with a full-width semicolon. Example: entries (A, B, C) and (D, E, F) give
                    // 名称：A，参数：B，备注：C；名称：D，参数：E，备注：F. A null member is concatenated as empty text.
                    return string.Join("；", configs.Select(m => "名称：" + m.Name + "，参数：" + m.Parameter + "，备注：" + m.Remark));
                }
                // Reached for null, empty or whitespace input.
                return "";
            }
            // Stores the text exactly as given. Serializing the model writes the formatted summary
            // from the getter, not this stored JSON.
            set
            {
                m_config = value;
            }
        }
        /// <summary>
        /// 机器编号
        /// </summary>
        [JsonProperty("DeviceNo")]
        public string 机器编号 { get; set; }
        /// <summary>
        /// 产品编号
        /// </summary>
        [JsonProperty("GoodsNo")]
        public string 产品编号 { get; set; }
        /// <summary>
        /// 产品名称
        /// </summary>
        [JsonProperty("Name")]
        public string 产品名称 { get; set; }
        /// <summary>
        /// 出库单价
        /// </summary>
        [JsonProperty("OutPrice")]
        public decimal 出库单价 { get; set; }
        /// <summary>
        /// 出库数量
        /// </summary>
        [JsonProperty("OutQty")]
        public int 出库数量 { get; set; }
        /// <summary>
        /// 单价
        /// </summary>
        [JsonProperty("Price")]
        public decimal 单价 { get; set; }
        /// <summary>
        /// 机器品牌
        /// </summary>
        [JsonProperty("ProductBrandName")]
        public string 机器品牌 { get; set; }
        /// <summary>
        /// 机器类别
        /// </summary>
        [JsonProperty("ProductClassName")]
        public string 机器类别 { get; set; }
        /// <summary>
        /// 机器型号
        /// </summary>
        [JsonProperty("ProductModelName")]
        public string 机器型号 { get; set; }
        /// <summary>
        /// 序列号
        /// </summary>
        [JsonProperty("ProductSn1")]
        public string 序列号 { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        [JsonProperty("Qty")]
        public decimal 数量 { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("Remark")]
        public string 备注 { get; set; }
        /// <summary>
        /// 仓库名称
        /// </summary>
        [JsonProperty("StockName")]
        public string 仓库名称 { get; set; }
        /// <summary>
        /// 金额
        /// </summary>
        [JsonProperty("Total")]
        public decimal 金额 { get; set; }
        /// <summary>
        /// 新旧机器
        /// </summary>
        [JsonProperty("DeviceType")]
        public string 新旧机器
        {
            // Reads the private code kept in _m_DeviceType.
            get
            {
                // Only code 0 is 旧机; every non-zero code, negative ones included, is 新机. A missing
                // DeviceType key or unparsable text also leaves 0, so those rows read as 旧机.
                if (_m_DeviceType == 0)
                    return "旧机";
                return "新机";
            }
            set
            {
                // TryParse writes 0 on failure, which gives the 旧机 label.
                int i;
                int.TryParse(value, out i);
                _m_DeviceType = i;
            }
        }
        /// <summary>
        /// A private auto-property rather than a field. It has no JsonProperty attribute, so
        /// Newtonsoft.Json does not serialize it, and the code only enters and leaves through 新旧机器.
        /// </summary>
        private int _m_DeviceType { get; set; }
    }
    /// <summary>
    /// Lease charge bill: totals, tax, readings, customer data and six user-defined fields, with
    /// metered lines in 明细 and non-metered lines in 非抄表结算明细. Unlike the other headers it has no
    /// base class. Both lists start empty, so a payload without Details or LeaseChargeDevices
    /// leaves an empty list rather than null for code that enumerates them. 单据状态 and 业务类别 are coded
    /// fields shown as labels.
    /// </summary>
    class LeaseChargeModel
    {
        /// <summary>
        /// Code behind 单据状态, filled from the Status key.
        /// </summary>
        private int _status;
        /// <summary>
        /// Code behind 业务类别, filled from the Type key.
        /// </summary>
        private int _type;
        /// <summary>
        /// 公司名称
        /// </summary>
        [JsonProperty("TeamName")]
        public string 公司名称 { get; set; }
        /// <summary>
        /// 开单日期
        /// </summary>
        [JsonProperty("CreateTime")]
        public DateTime 开单日期 { get; set; }
        /// <summary>
        /// 客户地址
        /// </summary>
        [JsonProperty("Adr")]
        public string 客户地址 { get; set; }
        /// <summary>
        /// 本期计数总计
        /// </summary>
        [JsonProperty("BenQty")]
        public decimal 本期计数 { get; set; }
        /// <summary>
        /// 所属网点
        /// </summary>
        [JsonProperty("BranchName")]
        public string 所属网点 { get; set; }
        /// <summary>
        /// 日期
        /// </summary>
        [JsonProperty("ChargeDate")]
        public DateTime? 日期 { get; set; }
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
        /// 客户名称
        /// </summary>
        [JsonProperty("CustomerName")]
        public string 客户名称 { get; set; }
        /// <summary>
        /// 客户编号
        /// </summary>
        [JsonProperty("CustomerNo")]
        public string 客户编号 { get; set; }
        /// <summary>
        /// 共几期
        /// </summary>
        [JsonProperty("Cycle")]
        public decimal 共几期 { get; set; }
        /// <summary>
        /// 参与结算的机器数量
        /// </summary>
        [JsonProperty("DeviceCount")]
        public int 参与结算的机器数量 { get; set; }
        /// <summary>
        /// 优惠金额
        /// </summary>
        [JsonProperty("Discount")]
        public decimal 优惠金额 { get; set; }
        /// <summary>
        /// 终止日期
        /// </summary>
        [JsonProperty("EndDate")]
        public DateTime? 终止日期 { get; set; }
        /// <summary>
        /// 价税合计
        /// </summary>
        [JsonProperty("GoodsAmount")]
        public decimal 价税合计 { get; set; }
        /// <summary>
        /// 已结算金额
        /// </summary>
        [JsonProperty("HaveAmount")]
        public decimal 已结算金额 { get; set; }
        /// <summary>
        /// 本次现收
        /// </summary>
        [JsonProperty("InCash")]
        public decimal 本次现收 { get; set; }
        /// <summary>
        /// 业务单号
        /// </summary>
        [JsonProperty("LeaseBillId")]
        public string 业务单号 { get; set; }
        /// <summary>
        /// 合同编号
        /// </summary>
        [JsonProperty("ContractNo")]
        public string 合同编号 { get; set; }
        /// <summary>
        /// 损耗张数
        /// </summary>
        [JsonProperty("Loss")]
        public decimal 损耗张数 { get; set; }
        /// <summary>
        /// 未结算金额
        /// </summary>
        [JsonProperty("NotChargeAmount")]
        public decimal 未结算金额 { get; set; }
        /// <summary>
        /// 单据编号
        /// </summary>
        [JsonProperty("OperationId")]
        public string 单据编号 { get; set; }
        /// <summary>
        /// 操作人
        /// </summary>
        [JsonProperty("OperatorName")]
        public string 操作人 { get; set; }
        /// <summary>
        /// 其他费用
        /// </summary>
        [JsonProperty("OtherFee")]
        public decimal 其他费用 { get; set; }
        /// <summary>
        /// 实际应收
        /// </summary>
        [JsonProperty("RealRecMoney")]
        public decimal 实际应收 { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("Remark")]
        public string 备注 { get; set; }
        /// <summary>
        /// 基础租金
        /// </summary>
        [JsonProperty("Rent")]
        public decimal 基础租金 { get; set; }
        /// <summary>
        /// 期初读数
        /// </summary>
        [JsonProperty("ShangQty")]
        public decimal 期初读数 { get; set; }
        /// <summary>
        /// 起始日期
        /// </summary>
        [JsonProperty("StartDate")]
        public DateTime? 起始日期 { get; set; }
        /// <summary>
        /// 单据状态
        /// </summary>
        [JsonProperty("Status")]
        public string 单据状态
        {
            // Maps the status code to a label.
            get
            {
                // Status codes 1, 2 and 3 have labels. A 0 and any other number give an empty
                // string, so a missing or unparsable Status prints blank.
                switch (_status)
                {
                    case 1:
                        return "待审核";
                    case 2:
                        return "已审核";
                    case 3:
                        return "已取消";
                    default:
                        return "";
                }
            }
            set
            {
                // Same parsing as every coded setter here: a failure stores 0.
                int i;
                int.TryParse(value, out i);
                _status = i;
            }
        }
        /// <summary>
        /// 超张费
        /// </summary>
        [JsonProperty("SuperZhangFee")]
        public decimal 超张费 { get; set; }
        /// <summary>
        /// 税额
        /// </summary>
        [JsonProperty("TaxAmount")]
        public decimal 税额 { get; set; }
        /// <summary>
        /// 税率
        /// </summary>
        [JsonProperty("TaxRate")]
        public decimal 税率 { get; set; }
        /// <summary>
        /// 业务类别
        /// </summary>
        [JsonProperty("Type")]
        public string 业务类别
        {
            // Uses the same three labels as LeaseModel and LeaseChangeModel.
            get
            {
                // A blank result means the code was missing, unparsable or outside 1 to 3.
                // Example: "3" gives 全保, and "0" gives an empty string.
                switch (_type)
                {
                    case 1:
                        return "抄表类租赁";
                    case 2:
                        return "非抄表类租赁";
                    case 3:
                        return "全保";
                    default:
                        return "";
                }
            }
            set
            {
                // TryParse overwrites i in every case, failure included.
                int i = 0;
                int.TryParse(value, out i);
                _type = i;
            }
        }
        /// <summary>
        /// 合计金额
        /// </summary>
        [JsonProperty("dRec")]
        public decimal 合计金额 { get; set; }
        /// <summary>
        /// 联系电话
        /// </summary>
        [JsonProperty("Tel")]
        public string 联系电话 { get; set; }
        /// <summary>
        /// 联系人
        /// </summary>
        [JsonProperty("LinkMan")]
        public string 联系人 { get; set; }
        /// <summary>
        /// 打印次数
        /// </summary>
        [JsonProperty("PrintCount")]
        public int 打印次数 { get; set; }
        /// <summary>
        /// 机器备注
        /// </summary>
        [JsonProperty("DeviceRemark")]
        public string 机器备注 { get; set; }
        /// <summary>
        /// 联系人部门
        /// </summary>
        [JsonProperty("CustomerDept")]
        public string 联系人部门 { get; set; }
        /// <summary>
        /// 客户自定义1
        /// </summary>
        [JsonProperty("Userdef1")]
        public string 客户自定义1 { get; set; }
        /// <summary>
        /// 客户自定义2
        /// </summary>
        [JsonProperty("Userdef2")]
        public string 客户自定义2 { get; set; }
        /// <summary>
        /// 客户自定义3
        /// </summary>
        [JsonProperty("Userdef3")]
        public string 客户自定义3 { get; set; }
        /// <summary>
        /// 客户自定义4
        /// </summary>
        [JsonProperty("Userdef4")]
        public string 客户自定义4 { get; set; }
        /// <summary>
        /// 客户自定义5
        /// </summary>
        [JsonProperty("Userdef5")]
        public string 客户自定义5 { get; set; }
        /// <summary>
        /// 客户自定义6
        /// </summary>
        [JsonProperty("Userdef6")]
        public string 客户自定义6 { get; set; }
        /// <summary>
        /// 累计未收金额
        /// </summary>
        [JsonProperty("TotalAmount")]
        public decimal 累计未收金额 { get; set; }
        /// <summary>
        /// 明细
        /// </summary>
        [JsonProperty("Details")]
        public List<LeaseChargeDetailModel> 明细 { get; set; } = new List<LeaseChargeDetailModel>();
        /// <summary>
        /// 非抄表结算明细
        /// </summary>
        [JsonProperty("LeaseChargeDevices")]
        public List<LeaseChargeDetailOtherModel> 非抄表结算明细 { get; set; } = new List<LeaseChargeDetailOtherModel>();
    }
    /// <summary>
    /// Metered charge line for one device and counter type: previous and current counts, loss,
    /// rated amounts, per-sheet excess price and totals, with the charge method shown as a label.
    /// 抄表记录 starts as a new MeterReaddingRecord, so an absent MeterReaddingRecord key leaves an
    /// object of zeros instead of null.
    /// </summary>
    class LeaseChargeDetailModel
    {
        /// <summary>
        /// Code behind 计费方式, filled from ChargeStyle.
        /// </summary>
        private int _chargeStyle;
        /// <summary>
        /// 期末读数
        /// </summary>
        [JsonProperty("BenQty")]
        public decimal 期末读数 { get; set; }
        /// <summary>
        /// 结算日期
        /// </summary>
        [JsonProperty("ChargeDate")]
        public DateTime? 结算日期 { get; set; }
        /// <summary>
        /// 计费方式
        /// </summary>
        [JsonProperty("ChargeStyle")]
        public string 计费方式
        {
            get
            {
                // Eight methods, codes 1 to 8, are labelled. A 0 and codes outside that range give
                // an empty string. Example: "4" gives 包季度(超量)计费法, and "9" gives a blank.
                switch (_chargeStyle)
                {
                    case 1:
                        return "标准计费法";
                    case 2:
                        return "阶梯计费法";
                    case 3:
                        return "合并计费法";
                    case 4:
                        return "包季度(超量)计费法";
                    case 5:
                        return "包季度(超费用)计费法";
                    case 6:
                        return "打包计费法";
                    case 7:
                        return "未印费用抵充法";
                    case 8:
                        return "全年印量平均法";
                    default:
                        return "";
                }
            }
            set
            {
                // An unparsable ChargeStyle stores 0 and so prints blank.
                int i;
                int.TryParse(value, out i);
                _chargeStyle = i;
            }
        }
        /// <summary>
        /// 机器编号
        /// </summary>
        [JsonProperty("DeviceNo")]
        public string 机器编号 { get; set; }
        /// <summary>
        /// 机器状态
        /// </summary>
        [JsonProperty("DeviceStatus")]
        public string 机器状态 { get; set; }
        /// <summary>
        /// 损耗张数
        /// </summary>
        [JsonProperty("LossQty")]
        public decimal 损耗张数 { get; set; }
        /// <summary>
        /// 机器序列号
        /// </summary>
        [JsonProperty("ProductSn")]
        public string 机器序列号 { get; set; }
        /// <summary>
        /// 计数器类型名称
        /// </summary>
        [JsonProperty("QtyTypeName")]
        public string 计数器类型名称 { get; set; }
        /// <summary>
        /// 额定量
        /// </summary>
        [JsonProperty("Rated")]
        public decimal 额定量 { get; set; }
        /// <summary>
        /// 原额定量
        /// </summary>
        [JsonProperty("Ratedd")]
        public decimal 原额定量 { get; set; }
        /// <summary>
        /// 单台租金
        /// </summary>
        [JsonProperty("Rent")]
        public decimal 单台租金 { get; set; }
        /// <summary>
        /// 上期计数
        /// </summary>
        [JsonProperty("ShangQty")]
        public decimal 上期计数 { get; set; }
        /// <summary>
        /// 超张费单价
        /// </summary>
        [JsonProperty("SupperZhangFee")]
        public decimal 超张费单价 { get; set; }
        /// <summary>
        /// 总超张费金额
        /// </summary>
        [JsonProperty("ZSupperZhangFee")]
        public decimal 总超张费金额 { get; set; }
        /// <summary>
        /// 总超张费备注
        /// </summary>
        [JsonProperty("ZSupperZhangFeeTip")]
        public string 总超张费备注 { get; set; }
        /// <summary>
        /// 张数数量
        /// </summary>
        [JsonProperty("ZhangQty")]
        public decimal 张数数量 { get; set; }
        /// <summary>
        /// 张数备注
        /// </summary>
        [JsonProperty("ZhangQtyTip")]
        public string 张数备注 { get; set; }
        /// <summary>
        /// 机器型号
        /// </summary>
        [JsonProperty("ProductModelName")]
        public string 机器型号 { get; set; }
        /// <summary>
        /// 机器品牌
        /// </summary>
        [JsonProperty("ProductBrandName")]
        public string 机器品牌 { get; set; }
        /// <summary>
        /// 机器类别
        /// </summary>
        [JsonProperty("ProductClassName")]
        public string 机器类别 { get; set; }
        /// <summary>
        /// 使用部门
        /// </summary>
        [JsonProperty("CustomerUseDept")]
        public string 使用部门 { get; set; }
        /// <summary>
        /// 机器地址
        /// </summary>
        [JsonProperty("DeviceAdr")]
        public string 机器地址 { get; set; }
        /// <summary>
        /// 抄表记录
        /// </summary>
        [JsonProperty("MeterReaddingRecord")]
        public MeterReaddingRecord 抄表记录 { get; set; } = new MeterReaddingRecord();
    }
    /// <summary>
    /// Reading snapshot nested in a metered charge line: previous and current counts, loss and
    /// rated amount. All are non-nullable decimals, so absent keys read as 0.
    /// </summary>
    class MeterReaddingRecord
    {
        /// <summary>
        /// 上次抄表计数
        /// </summary>
        [JsonProperty("LastReadQty")]
        public decimal 上次抄表计数 { get; set; }
        /// <summary>
        /// 本次抄表计数
        /// </summary>
        [JsonProperty("CurrentReadQty")]
        public decimal 本次抄表计数 { get; set; }
        /// <summary>
        /// 本次损耗张数
        /// </summary>
        [JsonProperty("LossQty")]
        public decimal 本次损耗张数 { get; set; }
        /// <summary>
        /// 额定量
        /// </summary>
        [JsonProperty("Rated")]
        public decimal 额定量 { get; set; }
    }
    /// <summary>
    /// Non-metered charge line for one device: previous and current settlement dates, monthly and
    /// daily price, days used and total rent. 使用天数 and 总租金 are nullable, so missing values stay
    /// null instead of 0, unlike 数量 and the prices.
    /// </summary>
    class LeaseChargeDetailOtherModel
    {
        /// <summary>
        /// Code behind 计费方式 for this line, filled from ChargeStyle. Its labels differ from those of
        /// LeaseChargeDetailModel, which reads a key of the same name.
        /// </summary>
        private int _chargeStyle;
        /// <summary>
        /// 机器品牌
        /// </summary>
        [JsonProperty("ProductBrandName")]
        public string 机器品牌 { get; set; }
        /// <summary>
        /// 机器类别
        /// </summary>
        [JsonProperty("ProductClassName")]
        public string 机器类别 { get; set; }
        /// <summary>
        /// 机器型号
        /// </summary>
        [JsonProperty("ProductModelName")]
        public string 机器型号 { get; set; }
        /// <summary>
        /// 计费方式
        /// </summary>
        [JsonProperty("ChargeStyle")]
        public string 计费方式
        {
            get
            {
                // Two-way mapping: 0 gives 平均日租, and any other value, negative included, gives
                // 不满整月按整月. A missing or unparsable ChargeStyle leaves 0 and so reads as 平均日租,
                // never blank.
                if (_chargeStyle == 0)
                    return "平均日租";
                return "不满整月按整月";
            }
            set
            {
                // A parse failure stores 0, which selects the first label.
                int i;
                int.TryParse(value, out i);
                _chargeStyle = i;
            }
        }
        /// <summary>
        /// 上期结算日期
        /// </summary>
        [JsonProperty("StartDate")]
        public DateTime? 上期结算日期 { get; set; }
        /// <summary>
        /// 本期结算日期
        /// </summary>
        [JsonProperty("EndDate")]
        public DateTime? 本期结算日期 { get; set; }
        /// <summary>
        /// 使用状态
        /// </summary>
        [JsonProperty("UseType")]
        public string 使用状态 { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        [JsonProperty("Qty")]
        public decimal 数量 { get; set; }
        /// <summary>
        /// 月租价格
        /// </summary>
        [JsonProperty("Price")]
        public decimal 月租价格 { get; set; }
        /// <summary>
        /// 天租(30天)
        /// </summary>
        [JsonProperty("DayPrice")]
        public decimal 天租_30天 { get; set; }
        /// <summary>
        /// 使用天数
        /// </summary>
        [JsonProperty("Days")]
        public int? 使用天数 { get; set; }
        /// <summary>
        /// 总租金
        /// </summary>
        [JsonProperty("Total")]
        public decimal? 总租金 { get; set; }
        /// <summary>
        /// 序列号
        /// </summary>
        [JsonProperty("Sn")]
        public string 序列号 { get; set; }
        /// <summary>
        /// 机器编号
        /// </summary>
        [JsonProperty("DeviceNo")]
        public string 机器编号 { get; set; }
        /// <summary>
        /// 机器地址
        /// </summary>
        [JsonProperty("DeviceAdr")]
        public string 机器地址 { get; set; }
        /// <summary>
        /// 使用部门
        /// </summary>
        [JsonProperty("CustomerUseDept")]
        public string 使用部门 { get; set; }
    }
    /// <summary>
    /// Lease contract header: customer, contract, payment, shipping, period counts and dates, the
    /// coded 业务类别, and the leased devices in 机器详情 under the LeaseDevices key. 机器详情 has no
    /// initializer and stays null when the key is absent. 邮资 is nullable, while the other amounts
    /// default to 0.
    /// </summary>
    class LeaseModel : BaseModel
    {
        /// <summary>
        /// Code behind 业务类别, filled from the Type key.
        /// </summary>
        private int _type;
        /// <summary>
        /// 收款帐户
        /// </summary>
        [JsonProperty("AccountName")]
        public string 收款帐户 { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        [JsonProperty("Adr")]
        public string 地址 { get; set; }
        /// <summary>
        /// 所属网点
        /// </summary>
        [JsonProperty("BranchName")]
        public string 所属网点 { get; set; }
        /// <summary>
        /// 取消原因
        /// </summary>
        [JsonProperty("CancelReason")]
        public string 取消原因 { get; set; }
        /// <summary>
        /// 结算周期
        /// </summary>
        [JsonProperty("ChargeCycle")]
        public int 结算周期 { get; set; }
        /// <summary>
        /// 结算时间
        /// </summary>
        [JsonProperty("ChargeDate")]
        public DateTime? 结算时间 { get; set; }
        /// <summary>
        /// 收款方式
        /// </summary>
        [JsonProperty("ChargeModeName")]
        public string 收款方式 { get; set; }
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
        /// 合同编号
        /// </summary>
        [JsonProperty("ContractNo")]
        public string 合同编号 { get; set; }
        /// <summary>
        /// 客户名称
        /// </summary>
        [JsonProperty("CustomerName")]
        public string 客户名称 { get; set; }
        /// <summary>
        /// 客户编号
        /// </summary>
        [JsonProperty("CustomerNo")]
        public string 客户编号 { get; set; }
        /// <summary>
        /// 押金
        /// </summary>
        [JsonProperty("Deposit")]
        public decimal 押金 { get; set; }
        /// <summary>
        /// 终止日期
        /// </summary>
        [JsonProperty("EndDate")]
        public DateTime? 终止日期 { get; set; }
        /// <summary>
        /// 业务日期
        /// </summary>
        [JsonProperty("LeaseDate")]
        public DateTime? 业务日期 { get; set; }
        /// <summary>
        /// 制单日期
        /// </summary>
        [JsonProperty("CreateTime")]
        public DateTime 制单日期 { get; set; }
        /// <summary>
        /// 联系人
        /// </summary>
        [JsonProperty("LinkMan")]
        public string 联系人 { get; set; }
        /// <summary>
        /// 物流单号
        /// </summary>
        [JsonProperty("PostNo")]
        public string 物流单号 { get; set; }
        /// <summary>
        /// 邮资
        /// </summary>
        [JsonProperty("Postage")]
        public decimal? 邮资 { get; set; }
        /// <summary>
        /// 抄表日期
        /// </summary>
        [JsonProperty("ReadingDate")]
        public DateTime? 抄表日期 { get; set; }
        /// <summary>
        /// 解约日期
        /// </summary>
        [JsonProperty("ReleaseDate")]
        public DateTime? 解约日期 { get; set; }
        /// <summary>
        /// 已结期数
        /// </summary>
        [JsonProperty("ChargeCycleCount")]
        public int 已结期数 { get; set; }
        /// <summary>
        /// 出库日期
        /// </summary>
        [JsonProperty("OutDate")]
        public DateTime? 出库日期 { get; set; }
        /// <summary>
        /// 解约人
        /// </summary>
        [JsonProperty("ReleaseOperName")]
        public string 解约人 { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("Remark")]
        public string 备注 { get; set; }
        /// <summary>
        /// 每期租金
        /// </summary>
        [JsonProperty("Rent")]
        public decimal 每期租金 { get; set; }
        /// <summary>
        /// 业务员
        /// </summary>
        [JsonProperty("SellerName")]
        public string 业务员 { get; set; }
        /// <summary>
        /// 签收时间
        /// </summary>
        [JsonProperty("SignInTime")]
        public DateTime? 签收时间 { get; set; }
        /// <summary>
        /// 起始日期
        /// </summary>
        [JsonProperty("StartDate")]
        public DateTime? 起始日期 { get; set; }
        /// <summary>
        /// 联系电话
        /// </summary>
        [JsonProperty("Tel")]
        public string 联系电话 { get; set; }
        /// <summary>
        /// 合计金额
        /// </summary>
        [JsonProperty("Total")]
        public decimal 合计金额 { get; set; }
        /// <summary>
        /// 总期数
        /// </summary>
        [JsonProperty("TotalCycle")]
        public int 总期数 { get; set; }
        /// <summary>
        /// 总天数
        /// </summary>
        [JsonProperty("TotalDays")]
        public int 总天数 { get; set; }
        /// <summary>
        /// 业务类别
        /// </summary>
        [JsonProperty("Type")]
        public string 业务类别
        {
            get
            {
                // Same 1 to 3 mapping as the lease change and lease charge models; 0, from a
                // missing or unparsable Type, and other numbers give an empty string.
                switch (_type)
                {
                    case 1:
                        return "抄表类租赁";
                    case 2:
                        return "非抄表类租赁";
                    case 3:
                        return "全保";
                    default:
                        return "";
                }
            }
            set
            {
                int i = 0;
                // Non-integer text such as "2.0" or an already rendered label parses to 0, and the
                // getter then returns a blank.
                int.TryParse(value, out i);
                _type = i;
            }
        }
        /// <summary>
        /// 机器详情
        /// </summary>
        [JsonProperty("LeaseDevices")]
        public IList<LeaseDeviceDetail> 机器详情 { get; set; }
        /// <summary>
        /// 打印次数
        /// </summary>
        [JsonProperty("PrintCount")]
        public int 打印次数 { get; set; }
        /// <summary>
        /// 联系人部门
        /// </summary>
        [JsonProperty("CustomerDept")]
        public string 联系人部门 { get; set; }
    }
}
