using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;

namespace WelnoLin.TmplDto
{
    /// <summary>
    /// 价格调整单：- [htmlEvent.regulate.format.temp]
    /// </summary>
    class RegulateModel : BaseModel
    {
        #region 业务会话：主表 - [htmlEvent.regulate.format.temp]
        /// <summary>审核日期</summary>
        [JsonProperty("ChkDate")]
        public DateTime? 审核时间 { get; set; }
        /// <summary>审核人名称</summary>
        [JsonProperty("ChkOperatorName")]
        public String 审核人 { get; set; }
        /// <summary>经办人</summary>
        [JsonProperty("OperatorName")]
        public String 经办人 { get; set; }
        /// <summary>制单人</summary>
        [JsonProperty("CreateMemberName")]
        public String 制单人 { get; set; }
        /// <summary>业务日期</summary>
        [JsonProperty("RegulateDate")]
        public DateTime? 业务日期 { get; set; }
        /// <summary>制单日期</summary>
        [JsonProperty("CreateTime")]
        public DateTime 制单日期 { get; set; }
        /// <summary>备注</summary>
        [JsonProperty("Remark")]
        public String 备注 { get; set; }
        /// <summary>仓库名称</summary>
        [JsonProperty("StockName")]
        public String 调价仓库 { get; set; }
        #endregion

        #region 业务会话：明细 - htmlEvent.regulate.details.format.temp
        /// <summary>明细</summary>
        [JsonProperty("Details")]
        public IList<RegulateDetailModel> 明细 { get; set; }
        #endregion

        #region 业务会话：打印 - 打印次数
        /// <summary>打印次数</summary>
        [JsonProperty("PrintCount")]
        public int 打印次数 { get; set; }
        #endregion
    }

    /// <summary>
    /// 价格调整单：明细 - [htmlEvent.regulate.details.format.temp]
    /// </summary>
    class RegulateDetailModel : GoodsBaseModel
    {
        #region 业务会话：- [htmlEvent.regulate.details.format.temp]
        /// <summary>数量</summary>
        [JsonProperty("Qty")]
        public Decimal 数量 { get; set; }
        /// <summary>备注</summary>
        [JsonProperty("Remark")]
        public String 备注 { get; set; }
        /// <summary>调价前单价</summary>
        [JsonProperty("Price")]
        public Decimal 调价前单价 { get; set; }
        /// <summary>调价前金额</summary>
        [JsonProperty("Total")]
        public Decimal 调价前金额 { get; set; }
        /// <summary>调价后单价</summary>
        [JsonProperty("RegulatePrice")]
        public Decimal 调价后单价 { get; set; }
        /// <summary>调价后金额</summary>
        [JsonProperty("RegulateTotal")]
        public Decimal 调价后金额 { get; set; }
        #endregion
    }
}
