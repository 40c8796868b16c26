using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WelnoLin.TmplDto
{
    /// <summary>
    /// 盘点单/盘点单查询模型
    /// </summary>
    internal class StockCheckModel : BaseModel
    {

        /// <summary>
        /// 所属网点名称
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
        /// 经办人
        /// </summary>
        [JsonProperty("OperatorName")]
        public string 经办人 { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("Remark")]
        public string 备注 { get; set; }

        /// <summary>
        /// 业务日期
        /// </summary>
        [JsonProperty("StockCheckDate")]
        public DateTime? 业务日期 { get; set; }

        /// <summary>
        /// 制单日期
        /// </summary>
        [JsonProperty("CreateTime")]
        public DateTime 制单日期 { get; set; }

        /// <summary>
        /// 盘点仓库
        /// </summary>
        [JsonProperty("StockName")]
        public string 盘点仓库 { get; set; }

        /// <summary>
        /// 商品明细
        /// </summary>
        [JsonProperty("Details")]
        public IList<StockCheckDetailModel> 明细 { get; set; }

        /// <summary>
        /// 打印次数
        /// </summary>
        [JsonProperty("PrintCount")]
        public int 打印次数 { get; set; }
    }

}
