using Newtonsoft.Json;
using System.Linq;

namespace WelnoLin.TmplDto
{
	/// <summary>
	/// 销售订单详细
	/// </summary>
	internal class SellPlanDetailModel : GoodsBaseModel
	{
		/// <summary>
		/// 机器配置
		/// </summary>
		[Newtonsoft.Json.JsonProperty("DeviceConfig")]
		public string 机器配置
		{
			// Keeps the raw DeviceConfig JSON. It is parsed and formatted only when the getter
			// runs.
			set
			{
				m_config = value;
			}
			get
			{
				// Blank or null config renders as "" and skips deserialization.
				if (!string.IsNullOrWhiteSpace(m_config))
				{
					// Throws if the text is not a JSON array of DeviceConfigParams objects. A JSON
					// null prints as an empty string.
					var list = JsonConvert.DeserializeObject<DeviceConfigParams[]>(m_config) ?? new DeviceConfigParams[0];
					// Same layout as the sales detail: entries formatted as "名称：…，参数：…，备注：…" and
					// joined with the full-width "；".
					return string.Join("；", list.Select(m => "名称：" + m.Name + "，参数：" + m.Parameter + "，备注：" + m.Remark));
				}
				return "";
			}
		}
		string m_config;
		/// <summary>
		/// 价税合计
		/// </summary>
		[Newtonsoft.Json.JsonProperty("GoodsAmount")]
		public decimal 价税合计 { set; get; }
		/// <summary>
		/// 保修期
		/// </summary>
		[Newtonsoft.Json.JsonProperty("MainTenancePeriod")]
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
		/// 出货单位名称
		/// </summary>
		[Newtonsoft.Json.JsonProperty("StockName")]
		public string 出库仓库 { set; get; }

		/// <summary>
		/// 存储位置
		/// </summary>
		[Newtonsoft.Json.JsonProperty("StockLocName")]
		public string 库位 { set; get; }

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
		/// <summary>
		/// 折扣
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Dis")]
		public decimal 折扣 { set; get; }
	}
}
