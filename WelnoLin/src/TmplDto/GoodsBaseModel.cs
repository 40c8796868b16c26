using Newtonsoft.Json;

namespace WelnoLin.TmplDto
{
    /// <summary>
    /// Every bill model inherits these two fields, so each template can print the company name and
    /// bill number under the same field names.
    /// </summary>
    public class BaseModel
    {
        /// <summary>
        /// 公司名
        /// </summary>
        [JsonProperty("TeamName")]
        public string 公司名称 { get; set; }
        /// <summary>
        /// 单据编号
        /// </summary>
        [JsonProperty("BillId")]
        public string 单据编号 { get; set; }
    }
    /// <summary>
    /// Shared goods columns for detail lines; the JSON keys here differ from GoodsModel, which uses
    /// GoodsName and GoodsSpec.
    /// </summary>
    public class GoodsBaseModel
    {
        /// <summary>
        /// 编号
        /// </summary>
        [JsonProperty("GoodsNo")]
        public string 编号 { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        [JsonProperty("Name")]
        public string 名称 { get; set; }
        /// <summary>
        /// 规格
        /// </summary>
        [JsonProperty("Spec")]
        public string 规格 { get; set; }
        /// <summary>
        /// 品牌
        /// </summary>
        [JsonProperty("ProductBrandName")]
        public string 品牌 { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        [JsonProperty("UnitName")]
        public string 单位 { get; set; }
    }
}
