using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace WelnoLin.TmplDto
{
    /// <summary>
    /// Delivery order header with its goods lines. 制单时间 and 配送时间 are non-nullable DateTime, so a
    /// missing key leaves DateTime.MinValue, and a JSON null fails deserialization. The other times
    /// are nullable and stay null. The four quantity fields are independent values from the server;
    /// none is computed here.
    /// </summary>
    class DeliveryDetailModel : BaseModel
    {
        /// <summary>
        /// 制单时间
        /// </summary>
        [JsonProperty("CreateTime")]
        public DateTime 制单时间 { get; set; }

        /// <summary>
        /// 制单人
        /// </summary>
        [JsonProperty("CreateMemberName")]
        public string 制单人 { get; set; }

        /// <summary>
        /// 客户名称
        /// </summary>
        [JsonProperty("CustomerName")]
        public string 客户名称 { get; set; }

        /// <summary>
        /// 联系人
        /// </summary>
        [JsonProperty("CustomerLinkMan")]
        public string 联系人 { get; set; }

        /// <summary>
        /// 联系电话
        /// </summary>
        [JsonProperty("CustomerTel")]
        public string 联系电话 { get; set; }

        /// <summary>
        /// 客户地址
        /// </summary>
        [JsonProperty("CustomerAdr")]
        public string 客户地址 { get; set; }

        /// <summary>
        /// 配送时间
        /// </summary>
        [JsonProperty("DeliveryDate")]
        public DateTime 配送时间 { get; set; }

        /// <summary>
        /// 预约时间
        /// </summary>
        [JsonProperty("SubscribeDate")]
        public DateTime? 预约时间 { get; set; }

        /// <summary>
        /// 购买商场
        /// </summary>
        [JsonProperty("MarketName")]
        public string 购买商场 { get; set; }

        /// <summary>
        /// 商场单号
        /// </summary>
        [JsonProperty("MarketBillNo")]
        public string 商场单号 { get; set; }

        /// <summary>
        /// 商场结算
        /// </summary>
        [JsonProperty("MarketChargeAmount")]
        public decimal 商场结算 { get; set; }

        /// <summary>
        /// 购买时间
        /// </summary>
        [JsonProperty("BuyDate")]
        public DateTime? 购买时间 { get; set; }

        /// <summary>
        /// 发票号码
        /// </summary>
        [JsonProperty("InvoiceNo")]
        public string 发票号码 { get; set; }

        /// <summary>
        /// 自编号
        /// </summary>
        [JsonProperty("CustomNo")]
        public string 自编号 { get; set; }

        /// <summary>
        /// 物流公司
        /// </summary>
        [JsonProperty("ShippingStyleName")]
        public string 物流公司 { get; set; }

        /// <summary>
        /// 物流代收
        /// </summary>
        [JsonProperty("ShippingSupersedeChargeAmount")]
        public decimal 物流代收 { get; set; }

        /// <summary>
        /// 物流结算
        /// </summary>
        [JsonProperty("ShippingChargeAmount")]
        public decimal 物流结算 { get; set; }

        /// <summary>
        /// 车牌号码
        /// </summary>
        [JsonProperty("CarNo")]
        public string 车牌号码 { get; set; }

        /// <summary>
        /// 业务部门
        /// </summary>
        [JsonProperty("DepartmentName")]
        public string 业务部门 { get; set; }

        /// <summary>
        /// 业务员
        /// </summary>
        [JsonProperty("SellerName")]
        public string 业务员 { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("Remark")]
        public string 备注 { get; set; }

        /// <summary>
        /// 调度完成时间
        /// </summary>
        [JsonProperty("ChkDate")]
        public DateTime? 调度完成时间 { get; set; }

        /// <summary>
        /// 调度人
        /// </summary>
        [JsonProperty("ChkOperatorName")]
        public string 调度人 { get; set; }

        /// <summary>
        /// 结算时间
        /// </summary>
        [JsonProperty("CompleteDate")]
        public DateTime? 结算时间 { get; set; }

        /// <summary>
        /// 结算人
        /// </summary>
        [JsonProperty("CompleteOperatorName")]
        public string 结算人 { get; set; }

        /// <summary>
        /// 取消原因
        /// </summary>
        [JsonProperty("CancelReason")]
        public string 取消原因 { get; set; }

        /// <summary>
        /// 所属网点
        /// </summary>
        [JsonProperty("BranchName")]
        public string 所属网点 { get; set; }

        /// <summary>
        /// 配送数量
        /// </summary>
        [JsonProperty("Qty")]
        public decimal 配送数量 { get; set; }

        /// <summary>
        /// 出库数量
        /// </summary>
        [JsonProperty("InOutQty")]
        public decimal 出库数量 { get; set; }

        /// <summary>
        /// 已出库数量
        /// </summary>
        [JsonProperty("IsInOutQty")]
        public decimal 已出库数量 { get; set; }

        /// <summary>
        /// 签收数量
        /// </summary>
        [JsonProperty("SignQty")]
        public decimal 签收数量 { get; set; }

        /// <summary>
        /// 明细
        /// </summary>
        [JsonProperty("Details")]
        public IList<Details> 明细 { get; set; }
    }

    /// <summary>
    /// One goods line of a delivery order. The quantity keys are crossed against the header: here
    /// InOutQty fills 已出库数量 and Qty fills 出库数量, while on DeliveryDetailModel Qty is the delivery
    /// quantity and InOutQty is the outbound one. Keep the mapping as it stands when editing either
    /// class.
    /// </summary>
    class Details
    {
        /// <summary>
        /// 关联业务单号
        /// </summary>
        [JsonProperty("TargetBillId")]
        public string 关联业务单号 { get; set; }

        /// <summary>
        /// 仓库
        /// </summary>
        [JsonProperty("StockName")]
        public string 仓库 { get; set; }

        /// <summary>
        /// 产品编号
        /// </summary>
        [JsonProperty("GoodsNo")]
        public string 产品编号 { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [JsonProperty("Name")]
        public string 名称 { get; set; }

        /// <summary>
        /// 规格型号
        /// </summary>
        [JsonProperty("Spec")]
        public string 规格型号 { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        [JsonProperty("UnitName")]
        public string 单位 { get; set; }

        /// <summary>
        /// 已出库数量
        /// </summary>
        [JsonProperty("InOutQty")]
        public decimal 已出库数量 { get; set; }

        /// <summary>
        /// 出库数量
        /// </summary>
        [JsonProperty("Qty")]
        public decimal 出库数量 { get; set; }

        /// <summary>
        /// 签收数量
        /// </summary>
        [JsonProperty("SignQty")]
        public decimal 签收数量 { get; set; }

        /// <summary>
        /// Backing flag for 是否需出库. The report reads the string property, not this field.
        /// </summary>
        public bool _bIsNeedInOut;

        /// <summary>
        /// 是否需出库
        /// </summary>
        [JsonProperty("IsNeedInOut")]
        public string 是否需出库 
        { 
            // Returns display text rather than a bool, so templates print it directly.
            get 
            {
                // true gives "是" and false gives "否", a yes/no pair.
                return _bIsNeedInOut ? "是" : "否";
            }
            // Accepts the server value as a string. A JSON boolean reaches here as "True" or
            // "False", which bool.TryParse reads.
            set
            {
                // bool.TryParse ignores case and surrounding whitespace. Null, empty or any other
                // text, including the getter's own "是"/"否", sets false. Reading this object's own
                // serialized output back therefore always gives false.
                if (bool.TryParse(value, out bool result))
                    _bIsNeedInOut = result;
                else
                    _bIsNeedInOut = false;
            }
        }

        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("Remark")]
        public string 备注 { get; set; }

        /// <summary>
        /// 序列号
        /// </summary>
        [JsonProperty("Sn")]
        public string 序列号 { get; set; }
    }
}
