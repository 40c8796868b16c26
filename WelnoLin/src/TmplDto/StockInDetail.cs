using Newtonsoft.Json;

namespace WelnoLin.TmplDto
{
    /// <summary>
    /// 入库单商品明细模型
    /// </summary>
    public class StockInDetail : GoodsBaseModel
    {
        /// <summary>
        /// 仓库名称
        /// </summary>
        [JsonProperty("StockName")]
        public string 仓库名称 { get; set; }
        /// <summary>
        /// 库位名称
        /// </summary>
        [JsonProperty("StockLocName")]
        public string 库位 { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        [JsonProperty("Qty")]
        public decimal 数量 { get; set; }

        /// <summary>
        /// 单价
        /// </summary>
        [JsonProperty("Price")]
        public decimal 单价 { get; set; }

        /// <summary>
        /// 金额
        /// </summary>
        [JsonProperty("Total")]
        public decimal 金额 { get; set; }

        /// <summary>
        /// 序列号
        /// </summary>
        [JsonProperty("Sn")]
        public string 序列号 { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("Remark")]
        public string 备注 { get; set; }

    }
}
