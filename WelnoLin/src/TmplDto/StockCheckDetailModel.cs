using Newtonsoft.Json;

namespace WelnoLin.TmplDto
{
    /// <summary>
    /// Properties are plain inputs; 盈亏数量 is read from the wire, not worked out from 实际数量 and 账面数量,
    /// so the three are not kept consistent here.
    /// </summary>
    internal class StockCheckDetailModel : GoodsBaseModel
    {
        /// <summary>
        /// 实际数量
        /// </summary>
        [JsonProperty("Qty")]
        public decimal 实际数量 { get; set; }

        /// <summary>
        /// 账面数量
        /// </summary>
        [JsonProperty("Stock")]
        public decimal 账面数量 { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("Remark")]
        public string 备注 { get; set; }

        /// <summary>
        /// 仓位
        /// </summary>
        [JsonProperty("StockLocName")]
        public string 仓位 { get; set; }

        /// <summary>
        /// 盈亏数量
        /// </summary>
        [JsonProperty("ProfitAndLoss")]
        public decimal 盈亏数量 { get; set; }
    }


}
