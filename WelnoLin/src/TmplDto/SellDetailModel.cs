using Newtonsoft.Json;
using System.Linq;

namespace WelnoLin.TmplDto
{
	/// <summary>
	/// 销售单详细
	/// </summary>
	internal class SellDetailModel : GoodsBaseModel
	{
		/// <summary>
		/// 配置
		/// </summary>
		[Newtonsoft.Json.JsonProperty("DeviceConfig")]
		public string 配置
		{
			// Stores the raw DeviceConfig JSON without checking it. Parsing waits until the getter
			// runs, so malformed JSON only fails when the template reads the field.
			set
			{
				m_config = value;
			}
			get
			{
				// Null, empty or whitespace-only config prints as an empty string instead of being
				// parsed.
				if (!string.IsNullOrWhiteSpace(m_config))
				{
					// Expects a JSON array of objects with Name, Parameter and Remark. If the text
					// is not such an array, deserialization throws while the report renders. A
					// literal "null" prints as an empty string.
					var list = JsonConvert.DeserializeObject<DeviceConfigParams[]>(m_config) ?? new DeviceConfigParams[0];
					// Each entry becomes "名称：X，参数：Y，备注：Z", and entries are joined with the
					// full-width "；". For example, two entries A/1/a and B/2/b give
					// "名称：A，参数：1，备注：a；名称：B，参数：2，备注：b". A null member prints as nothing.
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
		/// 维修期结束日期
		/// </summary>
		[Newtonsoft.Json.JsonProperty("PeriodEndDate")]
		public string 保修截止日期 { set; get; }
		/// <summary>
		/// 价格
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Price")]
		public decimal 单价 { set; get; }

		/// <summary>
		/// 产品条码
		/// </summary>
		[Newtonsoft.Json.JsonProperty("BarCode")]
		public string 产品条码 { set; get; }

		/// <summary>
		/// 产品类别
		/// </summary>
		[Newtonsoft.Json.JsonProperty("ProductClassName")]
		public string 产品类别 { set; get; }
		/// <summary>
		/// 产品型号
		/// </summary>
		[Newtonsoft.Json.JsonProperty("ProductModelName")]
		public string 产品型号 { set; get; }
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
		/// 序列号
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Sn")]
		public string 序列号 { set; get; }
		/// <summary>
		/// 仓库名称
		/// </summary>
		[Newtonsoft.Json.JsonProperty("StockName")]
		public string 仓库 { set; get; }
		/// <summary>
		/// 库位名称
		/// </summary>
		[Newtonsoft.Json.JsonProperty("StockLocName")]
		public string 库位 { set; get; }
		/// <summary>
		/// 关联业务单号
		/// </summary>
		[Newtonsoft.Json.JsonProperty("TargetBillId")]
		public string 关联业务单号 { set; get; }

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

	/// <summary>
	/// Shape of one element of the DeviceConfig JSON array. It is shared by the sales, order and
	/// quotation detail models.
	/// </summary>
	internal class DeviceConfigParams
	{
		public string Name { get; set; }
		public string Parameter { get; set; }
		public string Remark { get; set; }
	}
}
