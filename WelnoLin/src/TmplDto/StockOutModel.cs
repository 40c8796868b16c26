using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WelnoLin.TmplDto
{
    /// <summary>
    /// Data model for the stock-out template (ckd). The Chinese property names are the field names
    /// that templates bind to. JsonProperty maps each one to the API key, so renaming a property
    /// breaks existing templates but not parsing. 业务日期 and 审核日期 may be null; 制单日期 may not.
    /// </summary>
    public class StockOutModel : BaseModel
    {
        /// <summary>
        /// 经办人
        /// </summary>
        [JsonProperty("OperatorName")]
        public string 经办人 { get; set; }
        /// <summary>
        /// 业务日期
        /// </summary>
        [JsonProperty("OutDate")]
        public DateTime? 业务日期 { get; set; }
        /// <summary>
        /// 制单日期
        /// </summary>
        [JsonProperty("CreateTime")]
        public DateTime 制单日期 { get; set; }
        /// <summary>
        /// 出库原因
        /// </summary>
        [JsonProperty("OutStockReasonName")]
        public string 出库原因 { get; set; }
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
        /// 明细
        /// </summary>
        [JsonProperty("StockOutDetails")]
        public List<StockOutDetail> 明细 { get; set; }
        /// <summary>
        /// 打印次数
        /// </summary>
        [JsonProperty("PrintCount")]
        public int 打印次数 { get; set; }
        /// <summary>
        /// 收货单位
        /// </summary>
        [JsonProperty("CustomerName")]
        public string 收货单位 { get; set; }
        /// <summary>
        /// 联系人
        /// </summary>
        [JsonProperty("LinkMan")]
        public string 联系人 { get; set; }
        /// <summary>
        /// 联系电话
        /// </summary>
        [JsonProperty("Tel")]
        public string 联系电话 { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        [JsonProperty("Adr")]
        public string 地址 { get; set; }
    }
    /// <summary>
    /// One row of 明细. The keys "Qty", "Total" and "Remark" repeat the header's keys but bind here
    /// because this class is deserialized per detail element. The goods fields come from
    /// GoodsBaseModel.
    /// </summary>
    public class StockOutDetail : GoodsBaseModel
    {
        /// <summary>
        /// 仓库名称
        /// </summary>
        [JsonProperty("StockName")]
        public string 仓库名称 { get; set; }
        /// <summary>
        /// 库位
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
