using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace WelnoLin.TmplDto
{
    /// <summary>
    /// 调拨单
    /// </summary>
    class AllocateModel : BaseModel
    {
        /// <summary>
        /// 经办人
        /// </summary>
        [JsonProperty("OperatorName")]
        public string 经办人 { get; set; }
        /// <summary>
        /// 制单日期
        /// </summary>
        [JsonProperty("AllocateDate")]
        public DateTime? 制单日期 { get; set; }
        /// <summary>
        /// 调出网点
        /// </summary>
        [JsonProperty("BranchOutName")]
        public string 调出网点 { get; set; }
        /// <summary>
        /// 调出仓库
        /// </summary>
        [JsonProperty("StockOutName")]
        public string 调出仓库 { get; set; }
        /// <summary>
        /// 调入网点
        /// </summary>
        [JsonProperty("BranchInName")]
        public string 调入网点 { get; set; }
        /// <summary>
        /// 调入仓库
        /// </summary>
        [JsonProperty("StockInName")]
        public string 调入仓库 { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("Remark")]
        public string 备注 { get; set; }
        /// <summary>
        /// 审核日期
        /// </summary>
        [JsonProperty("ChkDate")]
        public DateTime? 审核日期 { get; set; }
        /// <summary>
        /// 审核人
        /// </summary>
        [JsonProperty("ChkOperatorName")]
        public string 审核人 { get; set; }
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
        /// 明细
        /// </summary>
        [JsonProperty("AllocateDetails")]
        public IList<AllocationDetailModel> 明细 { get; set; }
        /// <summary>
        /// 打印次数
        /// </summary>
        [JsonProperty("PrintCount")]
        public int 打印次数 { get; set; }
    }
}
