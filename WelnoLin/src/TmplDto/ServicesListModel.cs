using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WelnoLin.Utility;
using Newtonsoft.Json;

namespace WelnoLin.TmplDto
{
    /// <summary>
    /// 服务单列表数据模型
    /// </summary>
    public class ServicesListModel : BaseModel
    {
        /// <summary>
        /// 单据编号(Id)
        /// </summary>
        [JsonProperty("Id")]
        public new int 编号 { get; set; }

        /// <summary>
        /// 制单人
        /// </summary>
        [JsonProperty("CreateMemberName")]
        public string 创建人 { get; set; }

        /// <summary>
        /// 受理网点
        /// </summary>
        [JsonProperty("TakeOverName")]
        public string 受理网点 { get; set; }

        /// <summary>
        /// 处理网点
        /// </summary>
        [JsonProperty("DisposalName")]
        public string 处理网点 { get; set; }

        /// <summary>
        /// 单据状态
        /// </summary>
        [JsonProperty("CurStatus")]
        public string 当前状态 { get; set; }

        /// <summary>
        /// 服务类别
        /// </summary>
        [JsonProperty("ServiceTypeName")]
        public string 服务类别 { get; set; }

        /// <summary>
        /// 受理方式
        /// </summary>
        [JsonProperty("TakeStyleName")]
        public string 受理方式 { get; set; }

        /// <summary>
        /// 制单时间
        /// </summary>
        [JsonProperty("CreateTime")]
        public DateTime? 制单时间 { get; set; }

        /// <summary>
        /// 受理时间
        /// </summary>
        [JsonProperty("TakeOverTime")]
        public DateTime? 受理时间 { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        [JsonProperty("StartTime")]
        public DateTime? 开始时间 { get; set; }

        /// <summary>
        /// 完成时间
        /// </summary>
        [JsonProperty("OverTime")]
        public DateTime? 完工时间 { get; set; }

        /// <summary>
        /// 结算时间
        /// </summary>
        [JsonProperty("PayeeTime")]
        public DateTime? 结算时间 { get; set; }

        /// <summary>
        /// 回访时间
        /// </summary>
        [JsonProperty("BackSeeTime")]
        public DateTime? 回访时间 { get; set; }

        /// <summary>
        /// 关闭时间
        /// </summary>
        [JsonProperty("CloseTime")]
        public DateTime? 关闭时间 { get; set; }

        /// <summary>
        /// 受理人
        /// </summary>
        [JsonProperty("OperatorName")]
        public string 受理人 { get; set; }

        /// <summary>
        /// 开始人
        /// </summary>
        [JsonProperty("StartOperatorName")]
        public string 开始人 { get; set; }

        /// <summary>
        /// 结算人
        /// </summary>
        [JsonProperty("PayeeOperatorName")]
        public string 结算人 { get; set; }

        /// <summary>
        /// 审核关闭人
        /// </summary>
        [JsonProperty("ChkOperatorName")]
        public string 审核关闭人 { get; set; }

        /// <summary>
        /// 回访人
        /// </summary>
        [JsonProperty("BackSeeOperatorName")]
        public string 回访人 { get; set; }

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
        /// 客户报修人
        /// </summary>
        [JsonProperty("LinkMan")]
        public string 客户报修人 { get; set; }

        /// <summary>
        /// 报修电话
        /// </summary>
        [JsonProperty("Tel")]
        public string 报修电话 { get; set; }

        /// <summary>
        /// 机器产权
        /// </summary>
        [JsonProperty("PropertyName")]
        public string 机器产权 { get; set; }

        /// <summary>
        /// 客户使用人
        /// </summary>
        [JsonProperty("UsePerson")]
        public string 客户使用人 { get; set; }

        /// <summary>
        /// 客户使用部门
        /// </summary>
        [JsonProperty("UsePersonDept")]
        public string 客户使用人部门 { get; set; }

        /// <summary>
        /// 使用人电话
        /// </summary>
        [JsonProperty("UsePersonTel")]
        public string 使用人电话 { get; set; }

        /// <summary>
        /// 所属区域
        /// </summary>
        [JsonProperty("AreaName")]
        public string 所属区域 { get; set; }

        /// <summary>
        /// 机器备注
        /// </summary>
        [JsonProperty("DeviceRemark")]
        public string 机器备注 { get; set; }

        /// <summary>
        /// 联系地址
        /// </summary>
        [JsonProperty("Adr")]
        public string 联系地址 { get; set; }

        /// <summary>
        /// 机器编号
        /// </summary>
        [JsonProperty("DeviceNO")]
        public string 机器编号 { get; set; }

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
        /// 序列号1
        /// </summary>
        [JsonProperty("ProductSn1")]
        public string 序列号1 { get; set; }

        /// <summary>
        /// 序列号2
        /// </summary>
        [JsonProperty("ProductSn2")]
        public string 序列号2 { get; set; }

        /// <summary>
        /// 机器外观
        /// </summary>
        [JsonProperty("ProductAspect")]
        public string 机器外观 { get; set; }


        /// <summary>
        /// 随机附件
        /// </summary>
        [JsonProperty("Accessory")]
        public string 随机附件 { get; set; }

        /// <summary>
        /// 故障描述
        /// </summary>
        [JsonProperty("Fault")]
        public string 故障描述 { get; set; }

        /// <summary>
        /// 保修情况
        /// </summary>
        [JsonProperty("WarrantyName")]
        public string 保修情况 { get; set; }

        /// <summary>
        /// 服务级别
        /// </summary>
        [JsonProperty("ServiceLevelName")]
        public string 服务级别 { get; set; }

        /// <summary>
        /// 购买时间
        /// </summary>
        [JsonProperty("BuyDate")]
        public DateTime? 购买时间 { get; set; }

        /// <summary>
        /// 经销商
        /// </summary>
        [JsonProperty("BuyFrom")]
        public string 经销商 { get; set; }

        /// <summary>
        /// 购买发票
        /// </summary>
        [JsonProperty("BuyInvoice")]
        public string 购买发票 { get; set; }

        /// <summary>
        /// 工分
        /// </summary>
        [JsonProperty("dPoint")]
        public decimal 工分 { get; set; }

        /// <summary>
        /// 是否返修
        /// </summary>
        [JsonProperty("IsRepair")]
        public bool? 是否返修 { get; set; }

        /// <summary>
        /// Backing store for 送修类别: the wire carries a number, templates read text, so the property
        /// converts in both directions.
        /// </summary>
        private int? _repairType;

        /// <summary>
        /// 送修类别：1 送给网点 2 委外送修
        /// </summary>
        [JsonProperty("RepairType")]
        public new string 送修类别
        {
            // Only the value 1 maps to 送给网点; every other number, including 0 and 2, reads as 委外送修.
            // Null reads as an empty string.
            get
            {
                if (_repairType.HasValue)
                {
                    if (_repairType.Value == 1) return "送给网点";
                    else
                        return "委外送修";
                }
                else
                {
                    return "";
                }
            }
            // The setter expects numeric text such as "1" or "2", not the display labels the
            // getter returns.
            set
            {
                if (!string.IsNullOrWhiteSpace(value))
                {
                    int v;
                    // TryParse result is ignored: text that fails to parse, such as "送给网点", stores
                    // 0, which the getter then shows as 委外送修.
                    int.TryParse(value, out v);
                    _repairType = v;
                }
                else
                {
                    // Null, empty or whitespace input clears the type so the getter returns an
                    // empty string.
                    _repairType = null;
                }
            }
        }

        /// <summary>
        /// 合同号
        /// </summary>
        [JsonProperty("ContractNo")]
        public string 销售合同号 { get; set; }

        /// <summary>
        /// 存档单号
        /// </summary>
        [JsonProperty("SaveId")]
        public string 存档单号 { get; set; }

        /// <summary>
        /// 厂商编号
        /// </summary>
        [JsonProperty("SupplierId")]
        public string 厂商单号 { get; set; }

        /// <summary>
        /// 送修厂商-- 送修
        /// </summary>
        [JsonProperty("RepairCorpName")]
        public string 送修厂商 { get; set; }

        /// <summary>
        /// 送修状态-- 送修
        /// </summary>
        [JsonProperty("RepairStatus")]
        public string 送修状态 { get; set; }

        /// <summary>
        /// 送修发货时间 -- 送修
        /// </summary>
        [JsonProperty("RepairSndDate")]
        public DateTime? 送修发货时间 { get; set; }

        /// <summary>
        /// 送修收货时间 -- 送修
        /// </summary>
        [JsonProperty("RepairRcvDate")]
        public DateTime? 送修收货时间 { get; set; }

        /// <summary>
        /// 保内厂商名称-- 保内
        /// </summary>
        [JsonProperty("WarrantyChargeCorpName")]
        public string 保内结算厂商 { get; set; }

        /// <summary>
        /// 保内结算金额 -- 保内
        /// </summary>
        [JsonProperty("WarrantyChargeValue")]
        public decimal 保内结算金额 { get; set; }

        /// <summary>
        /// 送修成本-- 送修
        /// </summary>
        [JsonProperty("RepairCost")]
        public decimal 送修成本 { get; set; }

        /// <summary>
        /// 配件成本
        /// </summary>
        [JsonProperty("MaterailCost")]
        public decimal 配件成本 { get; set; }

        /// <summary>
        /// 额外成本
        /// </summary>
        [JsonProperty("ExtraCost")]
        public decimal 额外成本 { get; set; }

        /// <summary>
        /// 配件费
        /// </summary>
        [JsonProperty("MaterailFee")]
        public decimal 配件费 { get; set; }

        /// <summary>
        /// 服务费
        /// </summary>
        [JsonProperty("LaborFee")]
        public decimal 服务费 { get; set; }

        /// <summary>
        /// 附加费
        /// </summary>
        [JsonProperty("AddFee")]
        public decimal 附加费 { get; set; }

        /// <summary>
        /// 毛利
        /// </summary>
        [JsonProperty("Profit")]
        public decimal 毛利 { get; set; }

        /// <summary>
        /// 结算金额
        /// </summary>
        [JsonProperty("ChargeValue")]
        public decimal 结算金额 { get; set; }

        /// <summary>
        /// 本次现收
        /// </summary>
        [JsonProperty("InCash")]
        public decimal 本次现收 { get; set; }

        /// <summary>
        /// 税率
        /// </summary>
        [JsonProperty("TaxRate")]
        public decimal 税率 { get; set; }

        /// <summary>
        /// 税额
        /// </summary>
        [JsonProperty("TaxAmount")]
        public decimal 税额 { get; set; }

        /// <summary>
        /// 维修保修截止
        /// </summary>
        [JsonProperty("WarrantyEndDate")]
        public string 维修保修截止 { get; set; }

        /// <summary>
        /// 保修范围
        /// </summary>
        [JsonProperty("WarrantyBound")]
        public string 保修范围 { get; set; }

        /// <summary>
        /// 物品去向
        /// </summary>
        [JsonProperty("GoodsGoneName")]
        public string 物品去向 { get; set; }

        /// <summary>
        /// 交接日期
        /// </summary>
        [JsonProperty("ConnectDate")]
        public string 交接日期 { get; set; }

        /// <summary>
        /// 短信状态
        /// </summary>
        [JsonProperty("SmsStatus")]
        public int 短信状态 { get; set; }

        /// <summary>
        /// 预约时间
        /// </summary>
        [JsonProperty("SubscribeTime")]
        public DateTime? 预约时间 { get; set; }

        /// <summary>
        /// 预约取机时间
        /// </summary>
        [JsonProperty("SubscribeConnectTime")]
        public DateTime? 预约取机时间 { get; set; }

        /// <summary>
        /// 预报价
        /// </summary>
        [JsonProperty("SubscribePrice")]
        public decimal 预报价 { get; set; }

        /// <summary>
        /// 预收费
        /// </summary>
        [JsonProperty("PreCharge")]
        public decimal 预收费 { get; set; }

        /// <summary>
        /// 确认时间
        /// </summary>
        [JsonProperty("ConfirmDate")]
        public DateTime? 确认时间 { get; set; }

        /// <summary>
        /// 是否回访
        /// </summary>
        [JsonProperty("IsCall")]
        public int? 是否回访 { get; set; }

        /// <summary>
        /// 货运方式
        /// </summary>
        [JsonProperty("SndStyleName")]
        public string 货运方式 { get; set; }

        /// <summary>
        /// 物流单号
        /// </summary>
        [JsonProperty("PostNo")]
        public string 物流单号 { get; set; }

        /// <summary>
        /// 邮资
        /// </summary>
        [JsonProperty("Postage")]
        public decimal 邮资 { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("Remark")]
        public string 备注 { get; set; }

        /// <summary>
        /// 取消原因
        /// </summary>
        [JsonProperty("CancelReason")]
        public string 取消原因 { get; set; }

        /// <summary>
        /// 故障原因
        /// </summary>
        [JsonProperty("TroubleReason")]
        public string 故障原因 { get; set; }

        /// <summary>
        /// 处理措施
        /// </summary>
        [JsonProperty("TakeSteps")]
        public string 处理措施结果 { get; set; }

        /// <summary>
        /// 优惠金额
        /// </summary>
        [JsonProperty("PreMoney")]
        public decimal 优惠金额 { get; set; }

        /// <summary>
        /// 处理措施附件
        /// </summary>
        [JsonProperty("TakeStepsAttachs")] private List<AttachmentItem2> _takeStepsAttachs;
        /// <summary>
        /// 处理措施附件
        /// </summary>
        public List<AttachmentItem2> 处理措施附件
        {
            // Getter returns a new filtered list each call, so adding to the returned list does
            // not change the stored attachments.
            get
            {
                // Null is never handed to a template; a missing list reads as empty.
                if (_takeStepsAttachs == null)
                    return new List<AttachmentItem2>();
                // Only entries whose URL extension ImageHelper accepts as an image are kept; other
                // attachment files are dropped from the report.
                return _takeStepsAttachs.Where(p => ImageHelper.IsImageExtension(Path.GetExtension(p.网址))).ToList();
            }
            // The setter stores the full unfiltered list, so reading back after a set can return
            // fewer items than were set.
            set { _takeStepsAttachs = value; }
        }

        /// <summary>
        /// 故障原因附件
        /// </summary>
        [JsonProperty("FaultReasonAttachs")] private List<AttachmentItem2> _faultReasonAttachs;

        /// <summary>
        /// 故障原因附件
        /// </summary>
        public List<AttachmentItem2> 故障原因附件
        {
            // Same rule as 处理措施附件: a fresh, image-only list per read.
            get
            {
                if (_faultReasonAttachs == null)
                    return new List<AttachmentItem2>();
                // Extension is taken from 网址 with Path.GetExtension, so a URL that ends in a query
                // string or has characters invalid in a path can fail this filter or throw.
                return _faultReasonAttachs.Where(p => ImageHelper.IsImageExtension(Path.GetExtension(p.网址))).ToList();
            }
            // Stores every item as given; filtering happens only on read.
            set { _faultReasonAttachs = value; }
        }


        /// <summary>
        /// 处理措施结果
        /// </summary>
        [JsonIgnore]
        public string 处理措施结果2 => 处理措施结果;

        /// <summary>
        /// 技术员
        /// </summary>
        [JsonProperty("DisposalOper")]
        public string 技术员 { get; set; }

        /// <summary>
        /// 技术员电话
        /// </summary>
        [JsonProperty("DisposalOperTel")]
        public string 技术员电话 { get; set; }

        /// <summary>
        /// 审核是否被驳回
        /// </summary>
        [JsonProperty("IsDismissed")]
        public bool 是否驳回 { get; set; }

        /// <summary>
        /// 服务项目
        /// </summary>
        [JsonProperty("Item4PrintList")]
        public IList<ServiceItemModel> 服务项目 { get; set; }

        /// <summary>
        /// 备件耗材
        /// </summary>
        [JsonProperty("Material4PrintList")]
        public IList<ServiceMaterialModel> 备件耗材 { get; set; }

        /// <summary>
        /// 预计完成时间
        /// </summary>
        [JsonProperty("CompleteTime")]
        public DateTime? 预计完成时间 { get; set; }

        /// <summary>
        /// 是否再修
        /// </summary>
        [JsonProperty("IsAgain")]
        public bool 是否再修 { get; set; }

        /// <summary>
        /// 是否修完未取
        /// </summary>
        [JsonProperty("IsTake")]
        public bool 是否修完未取 { get; set; }

        /// <summary>
        /// 打印次数
        /// </summary>
        [JsonProperty("PrintCount")]
        public int 打印次数 { get; set; }

        /// <summary>
        /// 驳回原因
        /// </summary>
        [JsonProperty("RejectReason")]
        public string 驳回原因 { get; set; }

        /// <summary>
        /// 提成明细
        /// </summary>
        [JsonProperty("TecDeductAmountList")]
        public List<BillDeductList> 提成信息 { get; set; }

        /// <summary>
        /// 图片附件
        /// </summary>
        [JsonProperty("ImageAttachments")]
        public List<AttachmentItem> 图片附件 { get; set; }

        /// <summary>
        /// 厂付配件费
        /// </summary>
        [JsonProperty("CFPJF")]
        public decimal 厂付配件费 { get; set; }

        /// <summary>
        /// 厂付服务费
        /// </summary>
        [JsonProperty("CFFWF")]
        public decimal 厂付服务费 { get; set; }

        /// <summary>
        /// 厂付总金额
        /// </summary>
        [JsonProperty("CFTotal")]
        public decimal 厂付总金额 { get; set; }

        /// <summary>
        /// 厂商结算状态 -- 送修
        /// </summary>
        [JsonProperty("CsjsStatus")]
        public int 厂商结算状态 { get; set; }

        /// <summary>
        /// 客户签名名字
        /// </summary>
        [JsonProperty("SignName")]
        public string 客户签名 { get; set; }

        /// <summary>
        /// 客户签名网址
        /// </summary>
        [JsonProperty("SignNamePath")]
        public string 客户签名Url { get; set; }

        /// <summary>
        /// 是否自动出入库
        /// </summary>
        [JsonProperty("AutoInOut")]
        public bool? 是否自动出入库 { get; set; }

        /// <summary>
        /// 会员名称 -- 会员报修
        /// </summary>
        [JsonProperty("AssName")]
        public string 报修会员名称 { get; set; }

        /// <summary>
        /// 处理时长
        /// </summary>
        [JsonProperty("Speding")]
        public string 处理时长 { get; set; }

        /// <summary>
        /// 发货单号
        /// </summary>
        [JsonProperty("RcvSndPostNo")]
        public string 发货物流单号 { get; set; }
    }

}
