using System.Collections.Generic;
using Newtonsoft.Json;

namespace WelnoLin.TmplDto
{
    /// <summary>
    /// Root model for serial-number labels (ckewm, tm2). The JSON array under "Detail" fills 打印信息,
    /// and each element is one label.
    /// </summary>
    class StockSnListModel
    {
        /// <summary>
        /// 明细
        /// </summary>
        [JsonProperty("Detail")]
        public IList<StockSnModel> 打印信息 { get; set; }
    }

    /// <summary>
    /// One label. 仓位 is read from "StockLocName", although the comment says 库位. Templates see the
    /// name 仓位.
    /// </summary>
    class StockSnModel
    {
        /// <summary>
        /// 序列号
        /// </summary>
        [JsonProperty("SN")]
        public string 序列号 { get; set; }
        /// <summary>
        /// 规格
        /// </summary>
        [JsonProperty("GoodsSpec")]
        public string 规格 { get; set; }
        /// <summary>
        /// 条码_序列号Url
        /// </summary>
        [JsonProperty("ImgPath")]
        public string 条码_序列号Url { get; set; }
        /// <summary>
        /// 库位
        /// </summary>
        [JsonProperty("StockLocName")]
        public string 仓位 { get; set; }
        /// <summary>
        /// 品牌
        /// </summary>
        [JsonProperty("ProductBrandName")]
        public string 品牌 { get; set; }
        /// <summary>
        /// 机器类别
        /// </summary>
        [JsonProperty("ProductClassName")]
        public string 机器类别 { get; set; }
        /// <summary>
        /// 规格型号
        /// </summary>
        [JsonProperty("ProductModelName")]
        public string 规格型号 { get; set; }
    }
}
