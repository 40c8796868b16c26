using System.Linq;
using Newtonsoft.Json;

namespace WelnoLin.TmplDto
{
	/// <summary>
	/// 销售报价单详细
	/// </summary>
	internal class SellQuotationDetailModel : GoodsBaseModel
	{
		/// <summary>
		/// 配置
		/// </summary>
		[Newtonsoft.Json.JsonProperty("DeviceConfig")]
		public string 配置
		{
			// Stores the raw DeviceConfig text. Parsing is deferred to the getter, so bad JSON
			// surfaces only at print time.
			set
			{
				m_config = value;
			}
			get
			{
				// Null or whitespace config prints as an empty string.
				if (!string.IsNullOrWhiteSpace(m_config))
				{
					// Expects a JSON array of Name/Parameter/Remark objects. Other JSON throws,
					// and a JSON null prints as an empty string.
					var list = JsonConvert.DeserializeObject<DeviceConfigParams[]>(m_config) ?? new DeviceConfigParams[0];
					// One "名称：…，参数：…，备注：…" segment per entry, joined with the full-width "；".
					return string.Join("；", list.Select(m => "名称：" + m.Name + "，参数：" + m.Parameter + "，备注：" + m.Remark));
				}
				return "";
			}
		}
		/// <summary>
		/// 折扣
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Dis")]
		public decimal 折扣 { set; get; }
		/// <summary>
		/// 价税合计
		/// </summary>
		[Newtonsoft.Json.JsonProperty("GoodsAmount")]
		public decimal 价税合计 { set; get; }
		string m_config;
		/// <summary>
		/// 维修期
		/// </summary>
		[Newtonsoft.Json.JsonProperty("MaintenancePeriod")]
		public string 保修期 { set; get; }

		/// <summary>
		/// 价格
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Price")]
		public decimal 单价 { set; get; }
		/// <summary>
		/// 数量
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Qty")]
		public decimal 数量 { set; get; }

		/// <summary>
		/// 备注
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Remark")]
		public string 备注 { set; get; }

		/// <summary>
		/// 税额
		/// </summary>
		[Newtonsoft.Json.JsonProperty("TaxAmount")]
		public decimal 税额 { set; get; }
		/// <summary>
		/// 税率
		/// </summary>
		[Newtonsoft.Json.JsonProperty("TaxRate")]
		public decimal 税率 { set; get; }
		/// <summary>
		/// 金额
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Total")]
		public decimal 金额 { set; get; }
	}
}
