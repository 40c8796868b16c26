/*
 * Maps one leased-device detail record from JSON onto Chinese-named properties and turns some raw
 * values into readable text. Most properties simply store what the JSON gives them. 计费方式 turns a
 * numeric code into a label. 机器配置 keeps the raw configuration JSON and formats it on each read.
 * 计数器信息 is rebuilt from the JSON text held in 计数器描述 each time it is read, and QtyInfo is the type
 * of each counter entry in that array.
 */
using System;
using System.Linq;
using Newtonsoft.Json;

namespace WelnoLin.TmplDto
{
    internal class LeaseDeviceDetail
    {
        /// <summary>
        /// Numeric charge-style code: 0 means the average daily-rent method, and any other value
        /// means the whole-month method.
        /// </summary>
        private int _chargeStyle;

        [JsonProperty("AllotBranchName")]
        public string 备机网点 { get; set; }

        [JsonProperty("ChargeDate")]
        public DateTime? 结算日期 { get; set; }

        [JsonProperty("ChargeStyle")]
        public string 计费方式
        {
            // For example, "1" or "2" reads as 不满整月按整月计费法, while "0", null or non-numeric text all
            // read as 平均日租计费法.
            get { return (_chargeStyle == 0 ? "平均日租计费法" : "不满整月按整月计费法"); }
            set
            {
                int chargeStyle;
                // The result of TryParse is ignored because a failed parse leaves 0, which is the
                // default method.
                int.TryParse(value, out chargeStyle);
                _chargeStyle = chargeStyle;
            }
        }

        [JsonProperty("DayPrice")]
        public decimal 日租金 { get; set; }

        /// <summary>
        /// Holds the configuration JSON exactly as it was assigned; it is parsed only when 机器配置 is
        /// read.
        /// </summary>
        private string m_config;

        [JsonProperty("DeviceConfig")]
        public string 机器配置
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(m_config))
                {
                    // A JSON literal null deserializes to null, so it is swapped for an empty
                    // array and the join yields "". Two entries give
                    // "名称：A，参数：B，备注：C；名称：D，参数：E，备注：F".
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

        [JsonProperty("DeviceNo")]
        public string 机器编号 { get; set; }

        [JsonProperty("GoodsNo")]
        public string 产品编号 { get; set; }

        [JsonProperty("InDate")]
        public DateTime? 入库日期 { get; set; }

        [JsonProperty("InPrice")]
        public decimal 入库价格 { get; set; }

        [JsonProperty("Name")]
        public string 产品名称 { get; set; }

        [JsonProperty("OutDate")]
        public DateTime? 出库日期 { get; set; }

        [JsonProperty("OutPrice")]
        public decimal 出库价格 { get; set; }

        [JsonProperty("OutQty")]
        public int 出库数量 { get; set; }

        [JsonProperty("Price")]
        public string 单价 { get; set; }

        [JsonProperty("ProductBrandName")]
        public string 机器品牌 { get; set; }

        [JsonProperty("ProductClassName")]
        public string 机器类别 { get; set; }

        [JsonProperty("ProductModelName")]
        public string 机器型号 { get; set; }

        [JsonProperty("ProductSn1")]
        public string 序列号 { get; set; }

        [JsonProperty("Qty")]
        public decimal 数量 { get; set; }

        [JsonProperty("Remark")]
        public string 备注 { get; set; }

        [JsonProperty("Status")]
        public string 机器状态 { get; set; }

        [JsonProperty("StockName")]
        public string 出库仓库 { get; set; }

        /// <summary>
        /// Holds the counter array as JSON text, which 计数器信息 parses.
        /// </summary>
        [JsonProperty("StrQty")]
        public string 计数器描述 { get; set; }

        [JsonProperty("Total")]
        public decimal 金额 { get; set; }

        [JsonProperty("UseDay")]
        public int 使用天数 { get; set; }

        /// <summary>
        /// Has no setter, so its value always comes from 计数器描述 at the moment it is read.
        /// </summary>
        [JsonProperty("QtyInfo")]
        public QtyInfo[] 计数器信息
        {
            get
            {
                // A blank or whitespace-only description gives an empty array instead of being
                // parsed.
                if (string.IsNullOrWhiteSpace(计数器描述))
                    return new QtyInfo[0];
                return JsonConvert.DeserializeObject<QtyInfo[]>(计数器描述);
            }
        }
    }

    /// <summary>
    /// One element of the counter array: the counter type, its starting count, the rated amount and
    /// the excess-sheet fee.
    /// </summary>
    internal class QtyInfo
    {
        [JsonProperty("QtyTypeName")]
        public string 计数器类型 { get; set; }

        [JsonProperty("BeginQty")]
        public int 期初计数 { get; set; }

        [JsonProperty("Rated")]
        public int 额定量 { get; set; }

        [JsonProperty("SuperZhangFee")]
        public decimal 超张费 { get; set; }
    }
}
