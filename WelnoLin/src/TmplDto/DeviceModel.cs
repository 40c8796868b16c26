using Newtonsoft.Json;
using System;

namespace WelnoLin.TmplDto
{
    /// <summary>
    /// Device label: the shared device fields plus label-only items. The repair link, phone and
    /// site come from the server as plain strings and are printed without any checks here.
    /// </summary>
    class DeviceModel : DeviceModelBase
    {
        /// <summary>
        /// 机器编号
        /// </summary>
        [JsonProperty("DeviceNo")]
        public string 机器编号 { get; set; }

        /// <summary>
        /// 报修二维码链接地址
        /// </summary>
        [JsonProperty("ImgPath")]
        public string 报修二维码链接地址 { get; set; }

        /// <summary>
        /// 公司信息
        /// </summary>
        [JsonProperty("Intro")]
        public string 公司信息 { get; set; }

        /// <summary>
        /// 机器序列号
        /// </summary>
        [JsonProperty("SN")]
        public string 机器序列号 { get; set; }

        /// <summary>
        /// 报修电话
        /// </summary>
        [JsonProperty("Tel")]
        public string 报修电话 { get; set; }

        /// <summary>
        /// 报修网址
        /// </summary>
        [JsonProperty("Url")]
        public string 报修网址 { get; set; }
    }

    /// <summary>
    /// Device fields shared by label prints. 购买价格 and 维修次数 are nullable, unlike the other models'
    /// amounts, so they print empty rather than 0 when absent. 保修期 is free text, not a date. The
    /// five 自定义 fields print whatever the server supplies.
    /// </summary>
    class DeviceModelBase
    {
        /// <summary>
        /// 客户分类
        /// </summary>
        [JsonProperty("CustomerClassName")]
        public string 客户分类 { get; set; }

        /// <summary>
        /// 客户编号
        /// </summary>
        [JsonProperty("CustomerNo")]
        public string 客户编号 { get; set; }

        /// <summary>
        /// 客户名称
        /// </summary>
        [JsonProperty("CustomerName")]
        public string 客户名称 { get; set; }

        /// <summary>
        /// 客户区域
        /// </summary>
        [JsonProperty("AreaName")]
        public string 客户区域 { get; set; }

        /// <summary>
        /// 使用人
        /// </summary>
        [JsonProperty("LinkMan")]
        public string 使用人 { get; set; }

        /// <summary>
        /// 使用部门
        /// </summary>
        [JsonProperty("CustomerDept")]
        public string 使用部门 { get; set; }

        /// <summary>
        /// 地址
        /// </summary>
        [JsonProperty("Adr")]
        public string 地址 { get; set; }

        /// <summary>
        /// 产权
        /// </summary>
        [JsonProperty("PropertyName")]
        public string 产权 { get; set; }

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
        /// 机器序列号1
        /// </summary>
        [JsonProperty("ProductSn1")]
        public string 序列号1 { get; set; }

        /// <summary>
        /// 机器序列号2
        /// </summary>
        [JsonProperty("ProductSn2")]
        public string 序列号2 { get; set; }

        /// <summary>
        /// 机器外观
        /// </summary>
        [JsonProperty("ProductAspect")]
        public string 机器外观 { get; set; }

        /// <summary>
        /// 保修情况
        /// </summary>
        [JsonProperty("WarrantyName")]
        public string 保修情况 { get; set; }

        /// <summary>
        /// 技术员
        /// </summary>
        [JsonProperty("Technicians")]
        public string 技术员 { get; set; }

        /// <summary>
        /// 购买时间
        /// </summary>
        [JsonProperty("BuyDate")]
        public DateTime? 购买时间 { get; set; }

        /// <summary>
        /// 购买价格
        /// </summary>
        [JsonProperty("BuyPrice")]
        public decimal? 购买价格 { get; set; }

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
        /// 保修期
        /// </summary>
        [JsonProperty("MaintenancePeriod")]
        public string 保修期 { get; set; }

        /// <summary>
        /// 安装日期
        /// </summary>
        [JsonProperty("InstallDate")]
        public DateTime? 安装日期 { get; set; }


        /// <summary>
        /// 厂家保修开始
        /// </summary>
        [JsonProperty("WarrantyStart")]
        public DateTime? 厂家保修开始 { get; set; }

        /// <summary>
        /// 厂家保修截止
        /// </summary>
        [JsonProperty("WarrantyEnd")]
        public DateTime? 厂家保修截止 { get; set; }

        /// <summary>
        /// 维修次数
        /// </summary>
        [JsonProperty("RepairTimes")]
        public int? 维修次数 { get; set; }

        /// <summary>
        /// 最近维修时间
        /// </summary>
        [JsonProperty("Repairlately")]
        public DateTime? 最近维修时间 { get; set; }

        /// <summary>
        /// 维修保修截止
        /// </summary>
        [JsonProperty("RepairWarrantyEnd")]
        public DateTime? 维修保修截止 { get; set; }

        /// <summary>
        /// 合同保修开始
        /// </summary>
        [JsonProperty("ContractWarrantyStart")]
        public DateTime? 合同保修开始 { get; set; }

        /// <summary>
        /// 合同保修截止
        /// </summary>
        [JsonProperty("ContractWarrantyEnd")]
        public DateTime? 合同保修截止 { get; set; }

        /// <summary>
        /// 维修合同编号
        /// </summary>
        [JsonProperty("ContractNo")]
        public string 维修合同编号 { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("Remark")]
        public string 备注 { get; set; }

        /// <summary>
        /// 自定义1
        /// </summary>
        [JsonProperty("Userdef1")]
        public string 自定义1 { get; set; }

        /// <summary>
        /// 自定义2
        /// </summary>
        [JsonProperty("Userdef2")]
        public string 自定义2 { get; set; }

        /// <summary>
        /// 自定义3
        /// </summary>
        [JsonProperty("Userdef3")]
        public string 自定义3 { get; set; }

        /// <summary>
        /// 自定义4
        /// </summary>
        [JsonProperty("Userdef4")]
        public string 自定义4 { get; set; }

        /// <summary>
        /// 自定义5
        /// </summary>
        [JsonProperty("Userdef5")]
        public string 自定义5 { get; set; }

        /// <summary>
        /// 关联业务编号
        /// </summary>
        [JsonProperty("OperationId")]
        public string 关联业务编号 { get; set; }
    }
}
