using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace WelnoLin.TmplDto
{
    /// <summary>
    /// 内部调拨单
    /// </summary>
    class InnerAllocationModel : BaseModel
    {
        /// <summary>
        /// 经办人
        /// </summary>
        [JsonProperty("OperatorName")]
        public string 经办人 { get; set; }
        /// <summary>
        /// 制单日期
        /// </summary>
        [JsonProperty("InnerAllocateDate")]
        public DateTime? 制单日期 { get; set; }
        /// <summary>
        /// 调出仓库
        /// </summary>
        [JsonProperty("StockOutName")]
        public string 调出仓库 { get; set; }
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
        /// 所属网点
        /// </summary>
        [JsonProperty("BranchName")]
        public string 所属网点 { get; set; }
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
    /// <summary>
    /// Inherits number, name, spec, brand and unit from GoodsBaseModel, so those JSON keys must
    /// stay GoodsNo, Name, Spec, ProductBrandName and UnitName.
    /// </summary>
    class AllocationDetailModel : GoodsBaseModel
    {
        /// <summary>
        /// 数量
        /// </summary>
        [JsonProperty("Qty")]
        public decimal 数量 { get; set; }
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
        /// 保修期
        /// </summary>
        [JsonProperty("MainTenancePeriod")]
        public string 保修期 { get; set; }
        /// <summary>
        /// 成本价
        /// </summary>
        [JsonProperty("CostPrice")]
        public decimal? 成本价 { get; set; }
    }
}
