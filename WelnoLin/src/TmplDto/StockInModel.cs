using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WelnoLin.TmplDto
{
    /// <summary>
    /// 入库单列表模型
    /// </summary>
    public class StockInModel : BaseModel
    {
        /// <summary>
        /// 经办人
        /// </summary>
        [JsonProperty("OperatorName")]
        public string 经办人 { get; set; }

        /// <summary>
        /// 业务日期
        /// </summary>
        [JsonProperty("InDate")]
        public DateTime? 业务日期 { get; set; }

        /// <summary>
        /// 制单日期
        /// </summary>
        [JsonProperty("CreateTime")]
        public DateTime 制单日期 { get; set; }

        /// <summary>
        /// 入库类型
        /// </summary>
        [JsonProperty("InStockReasonName")]
        public string 入库原因 { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("Remark")]
        public string 备注 { get; set; }

        /// <summary>
        /// 审核人
        /// </summary>
        [JsonProperty("ChkOperatorName")]
        public string 审核人 { get; set; }

        /// <summary>
        /// 审核日期
        /// </summary>
        [JsonProperty("ChkDate")]
        public DateTime? 审核日期 { get; set; }

        /// <summary>
        /// 合计数量
        /// </summary>
        [JsonProperty("Qty")]
        public decimal 合计数量 { get; set; }

        /// <summary>
        /// 合计金额
        /// </summary>
        [JsonProperty("Total")]
        public decimal 合计金额 { get; set; }

        /// <summary>
        /// 商品明细
        /// </summary>
        [JsonProperty("StockInDetails")]
        public List<StockInDetail> 明细 { get; set; }

        /// <summary>
        /// 打印次数
        /// </summary>
        [JsonProperty("PrintCount")]
        public int 打印次数 { get; set; }

        /// <summary>
        /// 供应商
        /// </summary>
        [JsonProperty("SupplierName")]
        public string 供应商 { get; set; }
    }
}
