/*
 * Maps a parts-return document from JSON, with applying and receiving branches, quantities and
 * totals, plus a list of PartsToManDetail lines. 配件性质 turns a numeric type code into a label for
 * good or scrap parts. Each detail line also formats its stored configuration JSON into readable
 * text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace WelnoLin.TmplDto
{
    internal class PartsToMan:BaseModel
    {
        [JsonProperty("PartsToManDate")]
        public DateTime 返厂日期 { get; set; }

        [JsonProperty("OperatorName")]
        public string 经办人 { get; set; }

        /// <summary>
        /// Parts type code: 0 means good parts and any other value means scrap.
        /// </summary>
        private int _type;

        [JsonProperty("Type")]
        public string 配件性质 {
            get
            {
                // For example, "0", null or non-numeric text reads as 良品, while "1" or "3" reads
                // as 废品.
                return _type == 0 ? "良品" : "废品";
            }
            set
            {
                int type;
                // A failed parse leaves 0, so bad input counts as good parts.
                int.TryParse(value, out type);
                _type = type;
            }

        }

        [JsonProperty("FromBranchName")]
        public string 申请网点 { get; set; }

        [JsonProperty("ToBranchName")]
        public string 受理网点 { get; set; }

        [JsonProperty("PartsToManProgress")]
        public string 执行进度 { get; set; }

        [JsonProperty("ChkDate")]
        public DateTime? 提交日期 { get; set; }

        [JsonProperty("ChkOperatorName")]
        public string 提交人 { get; set; }

        /// <summary>
        /// The requested, shipped and signed-for quantities are separate values; nothing here
        /// computes one from another.
        /// </summary>
        [JsonProperty("Qty")]
        public decimal 数量 { get; set; }

        [JsonProperty("OutQty")]
        public decimal 出库数量 { get; set; }

        [JsonProperty("RcvQty")]
        public decimal 签收数量 { get; set; }
        /// <summary>
        /// 原价总计
        /// </summary>
        [JsonProperty("Total")]
        public decimal 金额 { get; set; }

        /// <summary>
        /// 出库价总计
        /// </summary>
        [JsonProperty("OutTotal")]
        public decimal 出库金额 { get; set; }

        /// <summary>
        /// 签收价总计
        /// </summary>
        [JsonProperty("RcvTotal")]
        public decimal 签收金额 { get; set; }

        [JsonProperty("Remark")]
        public string 备注 { get; set; }

        [JsonProperty("Details")]
        public IList<PartsToManDetail> 明细 { get; set; }

        /// <summary>
        /// 打印次数
        /// </summary>
        [JsonProperty("PrintCount")]
        public int 打印次数 { get; set; }
    }

    /// <summary>
    /// One parts line, with the fields from GoodsBaseModel included.
    /// </summary>
    internal class PartsToManDetail : GoodsBaseModel
    {
        /// <summary>
        /// Raw configuration JSON as it was assigned, parsed only when 机器配置 is read.
        /// </summary>
        private string m_config;

        [JsonProperty("Qty")]
        public decimal 数量 { get; set; }

        /// <summary>
        /// 原价
        /// </summary>
        [JsonProperty("Price")]
        public decimal 单价 { get; set; }

        /// <summary>
        /// 原价金额
        /// </summary>
        [JsonProperty("Total")]
        public decimal 金额 { get; set; }

        [JsonProperty("OutQty")]
        public decimal 出库数量 { get; set; }

        [JsonProperty("RcvQty")]
        public decimal 签收数量 { get; set; }

        [JsonProperty("Sn")]
        public string 序列号 { get; set; }

        [JsonProperty("Remark")]
        public string 备注 { get; set; }

        [JsonProperty("DeviceConfig")]
        public string 机器配置
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(m_config))
                {
                    // Each read deserializes again, with null treated as an empty array, and joins
                    // the entries with "；". Blank input reads as "".
                    var configs = JsonConvert.DeserializeObject<DeviceConfigParams[]>(m_config) ?? new DeviceConfigParams[0];
                    return string.Join("；",
                        configs.Select(m =>
                            "名称：" + m.Name + "，参数：" + m.Parameter +
                            "，备注：" + m.Remark));
                }
                else return "";
            }
            set { m_config = value; }
        }
    }
}
