using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace WelnoLin.TmplDto
{
    /// <summary>
    /// Header of a batch dispatch print. Customer, scheduling and acceptance fields appear once per
    /// print, and the per-device rows are held in 明细. Several keys, such as SaveId, SupplierId,
    /// ContractNo and SubscribePrice, also exist on the detail rows. The header and each row are
    /// filled separately from their own JSON objects. 明细 stays null when the server sends no Detail
    /// key, so templates that iterate it must allow for that.
    /// </summary>
    class BatchPrintPZDModel
    {
        /// <summary>
        /// 公司名称
        /// </summary>
        [JsonProperty("TeamName")]
        public string 公司名称 { get; set; }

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
        /// 联系人
        /// </summary>
        [JsonProperty("LinkMan")]
        public string 联系人 { get; set; }

        /// <summary>
        /// 联系电话
        /// </summary>
        [JsonProperty("Tel")]
        public string 联系电话 { get; set; }

        /// <summary>
        /// 地址
        /// </summary>
        [JsonProperty("Address")]
        public string 地址 { get; set; }

        /// <summary>
        /// 所在区域
        /// </summary>
        [JsonProperty("AreaName")]
        public string 所在区域 { get; set; }

        /// <summary>
        /// 预约时间
        /// </summary>
        [JsonProperty("SubscribeTime")]
        public DateTime? 预约时间 { get; set; }

        /// <summary>
        /// 服务级别
        /// </summary>
        [JsonProperty("LevelName")]
        public string 服务级别 { get; set; }

        /// <summary>
        /// 预计完成时间
        /// </summary>
        [JsonProperty("CompleteTime")]
        public DateTime? 预计完成时间 { get; set; }

        /// <summary>
        /// 存档单号
        /// </summary>
        [JsonProperty("SaveId")]
        public string 存档单号 { get; set; }

        /// <summary>
        /// 厂商单号
        /// </summary>
        [JsonProperty("SupplierId")]
        public string 厂商单号 { get; set; }

        /// <summary>
        /// 销售合同号
        /// </summary>
        [JsonProperty("ContractNo")]
        public string 销售合同号 { get; set; }

        /// <summary>
        /// 预报价格
        /// </summary>
        [JsonProperty("SubscribePrice")]
        public decimal 预报价格 { get; set; }

        ///<summary>
        ///预约取机时间
        /// </summary>
        [JsonProperty("SubscribeConnectTime")]
        public DateTime? 预约取机时间 { get; set; }

        ///<summary>
        ///里程
        /// </summary>
        [JsonProperty("Mileages")]
        public decimal 里程 { get; set; }

        /// <summary>
        /// 结算厂商
        /// </summary>
        [JsonProperty("SupplierName")]
        public string 结算厂商 { get; set; }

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
        /// 受理时间
        /// </summary>
        [JsonProperty("TakeOverTime")]
        public DateTime? 受理时间 { get; set; }

        /// <summary>
        /// 受理人
        /// </summary>
        [JsonProperty("OperatorName")]
        public string 受理人 { get; set; }

        ///<summary>
        /// 明细
        /// </summary>
        [JsonProperty("Detail")]
        public List<BatchPrintPZDDetailModel> 明细 { get; set; }
    }

    /// <summary>
    /// One device row of a dispatch print, combined with the inherited ServicesListModel members.
    /// The service level here reads ServiceLevelName, while the header reads LevelName, so the two
    /// keys are not interchangeable. The nullable DateTime fields print empty when absent. 预报价格 is
    /// non-nullable and falls back to 0.
    /// </summary>
    class BatchPrintPZDDetailModel : ServicesListModel {
        /// <summary>
        ///服务单号
        /// </summary>
        [JsonProperty("BillId")]
        public string 服务单号 { get; set; }
        /// <summary>
        ///机器编号
        /// </summary>
        [JsonProperty("DeviceNo")]
        public string 机器编号 { get; set; }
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
        /// 预约时间
        /// </summary>
        [JsonProperty("SubscribeTime")]
        public DateTime? 预约时间 { get; set; }

        /// <summary>
        /// 服务级别
        /// </summary>
        [JsonProperty("ServiceLevelName")]
        public string 服务级别 { get; set; }

        /// <summary>
        /// 服务合同编号
        /// </summary>
        [JsonProperty("SerContractNo")]
        public string 服务合同编号 { get; set; }

        /// <summary>
        /// 存档单号
        /// </summary>
        [JsonProperty("SaveId")]
        public string 存档单号 { get; set; }

        /// <summary>
        /// 厂商单号
        /// </summary>
        [JsonProperty("SupplierId")]
        public string 厂商单号 { get; set; }

        /// <summary>
        /// 销售合同编号
        /// </summary>
        [JsonProperty("ContractNo")]
        public string 销售合同编号 { get; set; }

        /// <summary>
        /// 预报价格
        /// </summary>
        [JsonProperty("SubscribePrice")]
        public decimal 预报价格 { get; set; }

        /// <summary>
        /// 预约取机时间
        /// </summary>
        [JsonProperty("SubscribeConnectTime")]
        public DateTime? 预约取机时间 { get; set; }
    }
}
