using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace WelnoLin.TmplDto
{
    /// <summary>
    /// 领退单
    /// </summary>
    class BroughtBackModel : BaseModel
    {
        /// <summary>
        /// 领退人
        /// </summary>
        [JsonProperty("OperatorName")]
        public string 领退人 { get; set; }
        /// <summary>
        /// 业务日期
        /// </summary>
        [JsonProperty("BroughtBackDate")]
        public DateTime? 业务日期 { get; set; }
        /// <summary>
        /// 制单日期
        /// </summary>
        [JsonProperty("CreateTime")]
        public DateTime 制单日期 { get; set; }
        /// <summary>
        /// Declared as a private auto-property rather than a field; it still only stores the parsed
        /// code for the label below.
        /// </summary>
        int _type { get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        [JsonProperty("Type")]
        public string 类型
        {
            // Only code 1 prints as a material-issue slip; 0, a missing code or any other value
            // prints as a return slip.
            get
            {
                switch (_type)
                {
                    case 1: return "领料单";
                    default: return "退料单";
                }
            }
            // TryParse leaves i at 0 on bad input, which shows as a return slip.
            set
            {
                int i = 0;
                int.TryParse(value, out i);
                _type = i;
            }
        }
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
        /// 物品列表
        /// </summary>
        [JsonProperty("Details")]
        public List<BroughtBackDetial> 明细 { get; set; }
        /// <summary>
        /// 打印次数
        /// </summary>
        [JsonProperty("PrintCount")]
        public int 打印次数 { get; set; }
    }
    /// <summary>
    /// Public, unlike the other detail classes, and the spelling of its name is used as is;
    /// renaming it changes the type that templates bind to.
    /// </summary>
    public class BroughtBackDetial : GoodsBaseModel
    {
        /// <summary>
        /// 仓库
        /// </summary>
        [JsonProperty("StockName")]
        public string 仓库名称 { get; set; }
        /// <summary>
        /// 仓位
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
        /// <summary>
        /// 关联单号
        /// </summary>
        [JsonProperty("OperationId")]
        public string 关联单号 { get; set; }
    }
}
