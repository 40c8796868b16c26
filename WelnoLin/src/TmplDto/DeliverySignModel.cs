using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace WelnoLin.TmplDto
{
    /// <summary>
    /// Payload for printing a delivery together with its sign-off. The order header comes from
    /// "Model" and the sign lines from "List". Either stays null if its key is absent.
    /// </summary>
    class DeliverySignModel : BaseModel
    {
        /// <summary>
        /// 配送单打印
        /// </summary>
        [JsonProperty("Model")]
        public DeliveryDetailModel 配送单信息 { get; set; }

        /// <summary>
        /// 签收单打印
        /// </summary>
        [JsonProperty("List")]
        public IList<SignModel> 签收单明细 { get; set; }
    }

    /// <summary>
    /// One signed goods line. Sign time, signer and arrival time are nullable, so unsigned lines
    /// print those fields empty. Quantities default to 0 when missing.
    /// </summary>
    class SignModel
    {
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
        /// 编号
        /// </summary>
        [JsonProperty("GoodsNo")]
        public string 编号 { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        [JsonProperty("UnitName")]
        public string 单位 { get; set; }

        /// <summary>
        /// 配送数量
        /// </summary>
        [JsonProperty("Qty")]
        public decimal 配送数量 { get; set; }

        /// <summary>
        /// 签收数量
        /// </summary>
        [JsonProperty("SignQty")]
        public decimal 签收数量 { get; set; }

        /// <summary>
        /// 签收时间
        /// </summary>
        [JsonProperty("SignDate")]
        public DateTime? 签收时间 { get; set; }

        /// <summary>
        /// 签收人
        /// </summary>
        [JsonProperty("SignMemberName")]
        public string 签收人 { get; set; }

        /// <summary>
        /// 到达时间
        /// </summary>
        [JsonProperty("ArrivedDate")]
        public DateTime? 到达时间 { get; set; }

        /// <summary>
        /// 关联出库单号
        /// </summary>
        [JsonProperty("StockOutBillId")]
        public string 关联出库单号 { get; set; }
    }
}
