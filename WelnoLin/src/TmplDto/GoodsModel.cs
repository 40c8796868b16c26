using Newtonsoft.Json;
using System.Web;

namespace WelnoLin.TmplDto
{
    /// <summary>
    /// 货品资料
    /// </summary>
    class GoodsModel
    {
        /// <summary>
        /// 产品名称
        /// </summary>
        [JsonProperty("GoodsName")]
        public string 产品名称 { get; set; }
        /// <summary>
        /// 产品编号
        /// </summary>
        [JsonProperty("GoodsNo")]
        public string 产品编号 { get; set; }
        /// <summary>
        /// 产品规格
        /// </summary>
        [JsonProperty("GoodsSpec")]
        public string 产品规格 { get; set; }
        /// <summary>
        /// 条码辅助
        /// </summary>
        [JsonProperty("ImgPath")]
        public string 条码_产品编号Url { get; set; }
        /// <summary>
        /// 条码
        /// </summary>
        [JsonProperty("BarCode")]
        public string 条码 { get; set; }
        /// <summary>
        /// 产品分类
        /// </summary>
        [JsonProperty("GoodsClassName")]
        public string 产品分类 { get; set; }
        /// <summary>
        /// 属性
        /// </summary>
        [JsonProperty("Attr")]
        public string 属性 { get; set; }
        /// <summary>
        /// 品牌
        /// </summary>
        [JsonProperty("ProductBrandName")]
        public string 品牌 { get; set; }
        /// <summary>
        /// 类别
        /// </summary>
        [JsonProperty("ProductClassName")]
        public string 类别 { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        [JsonProperty("UnitName")]
        public string 单位 { get; set; }
        /// <summary>
        /// 零售价
        /// </summary>
        [JsonProperty("PriceDetail")]
        public decimal 零售价 { get; set; }
        /// <summary>
        /// 进货价
        /// </summary>
        [JsonProperty("PriceCost")]
        public decimal 进货价 { get; set; }
        /// <summary>
        /// 内部价
        /// </summary>
        [JsonProperty("PriceInner")]
        public decimal 内部价 { get; set; }
        /// <summary>
        /// 预设价1
        /// </summary>
        [JsonProperty("PriceWholesale1")]
        public decimal 预设价1 { get; set; }
        /// <summary>
        /// 预设价2
        /// </summary>
        [JsonProperty("PriceWholesale2")]
        public decimal 预设价2 { get; set; }
        /// <summary>
        /// 预设价3
        /// </summary>
        [JsonProperty("PriceWholesale3")]
        public decimal 预设价3 { get; set; }
        /// <summary>
        /// 分销价
        /// </summary>
        [JsonProperty("DisTributionPrice")]
        public decimal 分销价 { get; set; }
        /// <summary>
        /// 保修期
        /// </summary>
        [JsonProperty("MainTenancePeriod")]
        public string 保修期 { get; set; }
        /// <summary>
        /// 供应商
        /// </summary>
        [JsonProperty("ProvName")]
        public string 供应商 { get; set; }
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
        /// 自定义6
        /// </summary>
        [JsonProperty("Userdef6")]
        public string 自定义6 { get; set; }
        /// <summary>
        /// 适用产品
        /// </summary>
        [JsonProperty("ForProducts")]
        public string 适用产品 { get; set; }
        /// <summary>
        /// 有效期
        /// </summary>
        [JsonProperty("Valid")]
        public int? 有效期 { get; set; }
        /// <summary>
        /// 最低售价
        /// </summary>
        [JsonProperty("MinPrice")]
        public decimal? 最低售价 { get; set; }
    }
}
