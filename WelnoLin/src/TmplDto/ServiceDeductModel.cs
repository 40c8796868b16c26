/*
 * Maps a service commission record from JSON keys onto Chinese-named properties for templates,
 * turning the IsCharged flag into a readable paid or unpaid label.
 */
using System;
using Newtonsoft.Json;

namespace WelnoLin.TmplDto
{
    /// <summary>
    /// 服务提成模型
    /// </summary>
    public class ServiceDeductModel
    {
        [JsonProperty("StaffName")]
        public string 技术员 { get; set; }
        [JsonProperty("Deduct")]
        public decimal 提成 { get; set; }
        [JsonProperty("BranchName")]
        public string 网点 { get; set; }
        [JsonProperty("DeductRole")]
        public string 角色 { get; set; }
        [JsonProperty("Formula")]
        public string 提成公式 { get; set; }
        [JsonProperty("FormulaValue")]
        public string 提成计算明细 { get; set; }
        [JsonProperty("Remark")]
        public string 备注 { get; set; }
        [JsonProperty("IsCharged")]
        public bool b状态 { get; set; }
        /// <summary>
        /// Derived from b状态 and skipped by Json.NET: true gives "已支付", false gives "未支付".
        /// </summary>
        [JsonIgnore]
        public string 状态 => b状态 ? "已支付" : "未支付";
        /// <summary>
        /// Non-nullable DateTime, so a missing Time_Finish key leaves DateTime.MinValue.
        /// </summary>
        [JsonProperty("Time_Finish")]
        public DateTime 日期 { get; set; }
        [JsonProperty("Types")]
        public string 类别 { get; set; }
    }
}
