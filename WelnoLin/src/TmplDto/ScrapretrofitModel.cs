/*
 * Binds a document with a header and item rows from JSON with Newtonsoft.Json. ScrapretrofitModel
 * holds two stock names, quantity and amount totals, a 类别 label, a print count and a 明细 list of
 * ScrapretrofitDetailModel rows from "Details". Each row adds price, quantity, serial and a 配置
 * text built from raw DeviceConfig JSON on read. 类别 keeps the Type value as an integer and maps it
 * to one of two labels.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

namespace WelnoLin.TmplDto
{
    /// <summary>报废翻新单：- [htmlEvent.scrapretrofit.format.temp]</summary>
    class ScrapretrofitModel : BaseModel
    {
        #region 业务会话：主表 - [htmlEvent.scrapretrofit.format.temp]
        /// <summary>
        /// Integer form of Type. Only 1 reads 报废, so the default 0 reads 翻新.
        /// </summary>
        private int _type = 0;

        /// <summary>审核日期</summary>
        [JsonProperty("ChkDate")]
        public DateTime? 审核日期 { get; set; }
        /// <summary>审核人</summary>
        [JsonProperty("ChkOperatorName")]
        public String 审核人 { get; set; }
        /// <summary>业务日期</summary>
        [JsonProperty("ScrapRetrofitDate")]
        public DateTime? 业务日期 { get; set; }
        /// <summary>制单日期</summary>
        [JsonProperty("CreateTime")]
        public DateTime 制单日期 { get; set; }
        /// <summary>出库仓库</summary>
        [JsonProperty("StockName")]
        public String 出库仓库 { get; set; }
        /// <summary>入库仓库</summary>
        [JsonProperty("InStockName")]
        public String 入库仓库 { get; set; }
        /// <summary>经办人</summary>
        [JsonProperty("OperatorName")]
        public String 经办人 { get; set; }
        /// <summary>合计数量</summary>
        [JsonProperty("TotalQty")]
        public decimal 合计数量 { get; set; }
        /// <summary>合计金额</summary>
        [JsonProperty("TotalAmount")]
        public decimal 合计金额 { get; set; }
        /// <summary>类别</summary>
        [JsonProperty("Type")]
        public String 类别
        {
            get
            {
                // Unlike the 0 test used by RcvSndModel, this tests for exactly 1. "1" reads 报废,
                // while "0", "2", "abc" and null read 翻新, because a failed parse stores 0.
                if (_type == 1)
                {
                    return "报废";
                }
                return "翻新";
            }
            set
            {
                int temp = 0;
                // TryParse writes 0 on failure, so bad text never throws and always selects 翻新.
                int.TryParse(value, out temp);
                _type = temp;
            }
        }
        /// <summary>备注</summary>
        [JsonProperty("Remark")]
        public String 备注 { get; set; }
        #endregion

        #region 业务会话：明细 - htmlEvent.scrapretrofit.details.format.temp
        /// <summary>明细</summary>
        [JsonProperty("Details")]
        public IList<ScrapretrofitDetailModel> 明细 { get; set; }
        #endregion

        #region 业务会话：打印 - 打印次数
        /// <summary>打印次数</summary>
        [JsonProperty("PrintCount")]
        public int 打印次数 { get; set; }
        #endregion
    }

    /// <summary>
    /// 报废翻新单：明细 - [htmlEvent.scrapretrofit.details.format.temp]
    /// </summary>
    class ScrapretrofitDetailModel : GoodsBaseModel
    {
        #region 业务会话：- [htmlEvent.scrapretrofit.details.format.temp]
        /// <summary>机器配置</summary>
        [JsonProperty("DeviceConfig")]
        public string 配置
        {
            get
            {
                // Null, empty or whitespace text returns "" without parsing.
                if (!string.IsNullOrWhiteSpace(m_config))
                {
                    // A JSON literal null becomes an empty array and prints as "". Text that is
                    // not a JSON array throws at this point, during the read.
                    var configs = JsonConvert.DeserializeObject<DeviceConfigParams[]>(m_config) ?? new DeviceConfigParams[0];
                    // An element with Name X, Parameter Y and Remark Z becomes 名称：X，参数：Y，备注：Z, and
                    // further elements are joined by "；".
                    return string.Join("；", configs.Select(m => "名称：" + m.Name + "，参数：" + m.Parameter + "，备注：" + m.Remark));
                }
                return "";
            }
            set
            {
                // The text is stored as received; parsing is deferred to each read of 配置.
                m_config = value;
            }
        }

        /// <summary>
        /// A private field, ignored by Newtonsoft.Json by default, and filled only through the 配置
        /// setter.
        /// </summary>
        private string m_config;

        /// <summary>单价</summary>
        [JsonProperty("Price")]
        public Decimal 单价 { get; set; }
        /// <summary>数量</summary>
        [JsonProperty("Qty")]
        public Decimal 数量 { get; set; }
        /// <summary>备注</summary>
        [JsonProperty("Remark")]
        public String 备注 { get; set; }
        /// <summary>序列号</summary>
        [JsonProperty("Sn")]
        public String 序列号 { get; set; }
        /// <summary>金额</summary>
        [JsonProperty("Total")]
        public Decimal 金额 { get; set; }
        #endregion
    }
}
