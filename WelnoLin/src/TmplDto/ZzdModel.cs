using System;
using Newtonsoft.Json;

namespace WelnoLin.TmplDto
{
    /// <summary>
    /// Model for the transfer slip (zzd). Its JSON keys are lowercase except "TeamName", and they
    /// must stay as the API sends them. 制单日期 may be null.
    /// </summary>
    class ZzdModel
    {
        /// <summary>
        /// 公司名称
        /// </summary>
        [JsonProperty("TeamName")]
        public string 公司名称 { get; set; }
        /// <summary>
        /// 付款账户
        /// </summary>
        [JsonProperty("payaccountname")]
        public string 付款账户 { get; set; }
        /// <summary>
        /// 收款账户
        /// </summary>
        [JsonProperty("rcvaccountname")]
        public string 收款账户 { get; set; }
        /// <summary>
        /// 转账金额
        /// </summary>
        [JsonProperty("amount")]
        public decimal 转账金额 { get; set; }
        /// <summary>
        /// 支票号码
        /// </summary>
        [JsonProperty("checkno")]
        public string 支票号码 { get; set; }
        /// <summary>
        /// 凭证号码
        /// </summary>
        [JsonProperty("voucherno")]
        public string 凭证号码 { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("remark")]
        public string 备注 { get; set; }
        /// <summary>
        /// 制单日期
        /// </summary>
        [JsonProperty("createtime")]
        public DateTime? 制单日期 { get; set; }
        /// <summary>
        /// 经办人
        /// </summary>
        [JsonProperty("operator")]
        public string 经办人 { get; set; }
    }
}
