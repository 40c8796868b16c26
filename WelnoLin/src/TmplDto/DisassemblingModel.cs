using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace WelnoLin.TmplDto
{
    /// <summary>
    /// 组装拆卸单
    /// </summary>
    class DisassemblingModel : BaseModel
    {
        /// <summary>
        /// Raw bill-type code backing 单据类型; the assembled or disassembled product's own fields sit
        /// on this header, and the parts are in 明细.
        /// </summary>
        int _type;
        /// <summary>
        /// 经办人
        /// </summary>
        [JsonProperty("OperatorName")]
        public string 经办人 { get; set; }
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
        /// 业务日期
        /// </summary>
        [JsonProperty("DisassemblingDate")]
        public DateTime? 业务日期 { get; set; }
        /// <summary>
        /// 制单日期
        /// </summary>
        [JsonProperty("CreateTime")]
        public DateTime 制单日期 { get; set; }
        /// <summary>
        /// 编号
        /// </summary>
        [JsonProperty("GoodsNo")]
        public string 产品编号 { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        [JsonProperty("Name")]
        public string 名称 { get; set; }
        /// <summary>
        /// 品牌
        /// </summary>
        [JsonProperty("ProductBrandName")]
        public string 品牌 { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        [JsonProperty("Qty")]
        public decimal 数量 { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("Remark")]
        public string 备注 { get; set; }
        /// <summary>
        /// 序列号
        /// </summary>
        [JsonProperty("Sn")]
        public string 序列号 { get; set; }
        /// <summary>
        /// 规格
        /// </summary>
        [JsonProperty("Spec")]
        public string 规格 { get; set; }
        /// <summary>
        /// 出库仓库
        /// </summary>
        [JsonProperty("StockName")]
        public string 出库仓库 { get; set; }
        /// <summary>
        /// 合计金额
        /// </summary>
        [JsonProperty("TotalAmount")]
        public decimal 合计金额 { get; set; }
        /// <summary>
        /// 合计数量
        /// </summary>
        [JsonProperty("TotalQty")]
        public decimal 合计数量 { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        [JsonProperty("UnitName")]
        public string 单位 { get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        [JsonProperty("Type")]
        public string 单据类型
        {
            // Only code 1 prints as disassembly; any other value, including 0 from a failed parse,
            // prints as assembly.
            get
            {
                switch (_type)
                {
                    case 1: return "拆卸";
                    default: return "组装";
                }
            }
            // Non-numeric or missing text parses to 0, which means assembly, so bad data is
            // labelled as assembly rather than rejected.
            set
            {
                int i = 0;
                int.TryParse(value, out i);
                _type = i;
            }
        }
        /// <summary>
        /// 单价
        /// </summary>
        [JsonProperty("Price")]
        public decimal 单价 { get; set; }
        /// <summary>
        /// 明细
        /// </summary>
        [JsonProperty("Details")]
        public IList<DisassemblingDetailModel> 明细 { get; set; }
        /// <summary>
        /// 打印次数
        /// </summary>
        [JsonProperty("PrintCount")]
        public int 打印次数 { get; set; }
    }
    /// <summary>
    /// One component line of an assembly or disassembly, priced and stocked on its own.
    /// </summary>
    class DisassemblingDetailModel : GoodsBaseModel
    {
        /// <summary>
        /// Raw device-configuration JSON, kept as text and formatted only when the report reads
        /// 机器配置.
        /// </summary>
        private string m_config;
        /// <summary>
        /// 机器配置
        /// </summary>
        [JsonProperty("DeviceConfig")]
        public string 机器配置
        {
            // Same formatting as the borrowed-item config: whitespace gives an empty string, bad
            // JSON throws on read, and a JSON null prints as an empty string.
            get
            {
                if (!string.IsNullOrWhiteSpace(m_config))
                {
                    var config = JsonConvert.DeserializeObject<List<DeviceConfigParams>>(m_config) ?? new List<DeviceConfigParams>();
                    // Uses a full-width semicolon between entries and full-width colons and commas
                    // inside each entry, so the printed text matches the Chinese labels.
                    return string.Join("；", config.Select(m => "名称：" + m.Name + "，参数：" + m.Parameter + "，备注：" + m.Remark));
                }
                return "";
            }
            set
            {
                m_config = value;
            }
        }
        /// <summary>
        /// 单价
        /// </summary>
        [JsonProperty("Price")]
        public decimal 单价 { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        [JsonProperty("Qty")]
        public decimal 数量 { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("Remark")]
        public string 备注 { get; set; }
        /// <summary>
        /// 序列号
        /// </summary>
        [JsonProperty("Sn")]
        public string 序列号 { get; set; }
        /// <summary>
        /// 入库仓库
        /// </summary>
        [JsonProperty("StockName")]
        public string 入库仓库 { get; set; }
        /// <summary>
        /// 合计金额
        /// </summary>
        [JsonProperty("Total")]
        public decimal 合计金额 { get; set; }
    }
}
