using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace WelnoLin.TmplDto
{
    /// <summary>
    /// Header of a batch settlement print: the customer once per print, the settled services in
    /// 明细.
    /// </summary>
    class BatchPrintJSDModel
    {
        /// <summary>
        /// 公司名称
        /// </summary>
        [JsonProperty("TeamName")]
        public string 公司名称 { get; set; }

        /// <summary>
        /// 单据编号
        /// </summary>
        [JsonProperty("BillId")]
        public string 单据编号 { get; set; }

        /// <summary>
        /// 客户名称
        /// </summary>
        [JsonProperty("CustomerName")]
        public string 客户名称 { get; set; }

        /// <summary>
        /// 客户编号
        /// </summary>
        [JsonProperty("CustomerNo")]
        public string 客户编号 { get; set; }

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
        [JsonProperty("Address")]
        public string 地址 { get; set; }

        /// <summary>
        /// 结算人
        /// </summary>
        [JsonProperty("OperatorName")]
        public string 结算人 { get; set; }

        /// <summary>
        /// 结算日期
        /// </summary>
        [JsonProperty("SettleDate")]
        public DateTime? 结算日期 { get; set; }

        /// <summary>
        /// 合计金额
        /// </summary>
        [JsonProperty("TotalAmount")]
        public decimal 合计金额 { get; set; }

        ///<summary>
        /// 明细
        /// </summary>
        [JsonProperty("Detail")]
        public List<BatchPrintJSDDetailModel> 明细 { get; set; }
    }
}
