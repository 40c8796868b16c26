/*
 * Maps a lending-return document from JSON: a header with customer, payment, review and deposit
 * fields, plus 明细, a list of detail lines. Each detail line records the lent and returned quantity
 * and serial number. Its 机器配置 property keeps the raw configuration JSON and formats it into
 * readable text when read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace WelnoLin.TmplDto
{
    internal class LendingReturnModel:BaseModel
    {
        [JsonProperty("AccountName")]
        public string 收款账户 { get; set; }

        [JsonProperty("ChargeModeName")]
        public string 收款方式 { get; set; }

        [JsonProperty("ChkDate")]
        public DateTime? 审核日期 { get; set; }

        [JsonProperty("ChkOperatorName")]
        public string 审核人 { get; set; }

        [JsonProperty("CurStatus")]
        public string 单据状态 { get; set; }

        [JsonProperty("CustomerName")]
        public string 客户名称 { get; set; }

        [JsonProperty("CustomerNo")]
        public string 客户编号 { get; set; }

        [JsonProperty("LendingReturnDate")]
        public DateTime? 业务日期 { get; set; }

        /// <summary>
        /// Unlike the nullable dates, this one is a plain DateTime, so a missing CreateTime value
        /// leaves DateTime.MinValue.
        /// </summary>
        [JsonProperty("CreateTime")]
        public DateTime 制单日期 { get; set; }

        [JsonProperty("LinkMan")]
        public string 联系人 { get; set; }

        [JsonProperty("OperatorName")]
        public string 经办人 { get; set; }

        [JsonProperty("Remark")]
        public string 备注 { get; set; }

        [JsonProperty("StockName")]
        public string 出库仓库 { get; set; }

        [JsonProperty("Tel")]
        public string 联系电话 { get; set; }

        [JsonProperty("WDate")]
        public DateTime? 归还日期 { get; set; }

        [JsonProperty("Deposit")]
        public decimal 押金 { get; set; }

        /// <summary>
        /// Filled from the Details array; it stays null if the JSON has no Details key.
        /// </summary>
        [JsonProperty("Details")]
        public IList<LendingReturnDetailModel> 明细 { get; set; }

        [JsonProperty("PrintCount")]
        public int 打印次数 { get; set; }
    }

    /// <summary>
    /// One returned goods line; the fields from GoodsBaseModel come with it.
    /// </summary>
    internal class LendingReturnDetailModel:GoodsBaseModel
    {
        /// <summary>
        /// Raw configuration JSON as it was assigned, parsed only when 机器配置 is read.
        /// </summary>
        private string m_config;

        [JsonProperty("DeviceConfig")]
        public string 机器配置
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(m_config))
                {
                    // Each read deserializes the JSON again, with null treated as an empty array,
                    // and joins the entries with "；". Blank input reads as "".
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

        /// <summary>
        /// 归还单价
        /// </summary>
        [JsonProperty("Price")]
        public decimal 单价 { get; set; }

        /// <summary>
        /// The lent quantity (Qty) and the returned quantity (HQty) are separate decimals, so part
        /// of a lent amount can be returned.
        /// </summary>
        [JsonProperty("Qty")]
        public decimal 借出数量 { get; set; }

        [JsonProperty("Total")]
        public decimal 金额 { get; set; }

        [JsonProperty("Sn")]
        public string 借出产品序列号 { get; set; }

        [JsonProperty("HQty")]
        public decimal 归还数量 { get; set; }

        [JsonProperty("HSn")]
        public string 归还产品序列号 { get; set; }

        [JsonProperty("Remark")]
        public string 明细备注 { get; set; }
    }
}
