using Newtonsoft.Json;

namespace WelnoLin.TmplDto
{
    /// <summary>
    /// 提成列表
    /// </summary>
    public class BillDeductList
    {
        /// <summary>
        /// 技术员名称
        /// </summary>
        [JsonProperty("TecName")]
        public string 技术员 { get; set; }

        /// <summary>
        /// 技术员提成
        /// </summary>
        [JsonProperty("TecDeductAmount")]
        public decimal 提成 { get; set; }

    }
}
