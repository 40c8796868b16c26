using Newtonsoft.Json;
using System.Collections.Generic;

namespace WelnoLin.TmplDto
{

	/// <summary>
	/// 结算单
	/// </summary>
	internal class ChargeModel
	{
		/// <summary>
		/// 结算单内容
		/// </summary>
		[JsonProperty("serviceModel")]
		public ServicesListModel 结算单内容 { set; get; }
		/// <summary>
		/// 厂付服务费合计
		/// </summary>
		[JsonProperty("itemChangPay")]
		public decimal 厂付服务费总计 { set; get; }
		/// <summary>
		/// 客付服务费合计
		/// </summary>
		[JsonProperty("itemKePay")]
		public decimal 客付服务费总计 { set; get; }

		/// <summary>
		/// 厂付备件耗材费合计
		/// </summary>
		[JsonProperty("materialChangPay")]
		public decimal 厂付材料费总计 { set; get; }
		/// <summary>
		/// 客付备件耗材费合计
		/// </summary>
		[JsonProperty("materialKePay")]
		public decimal 客付备件耗材费总计 { set; get; }

		/// <summary>
		/// 提成合计金额
		/// </summary>
		[JsonProperty("totalDeduct")]
		public decimal 提成合计金额 { set; get; }


		/// <summary>
		///  服务项目明细列表
		/// </summary>
		[JsonProperty("serviceItem")]
		public IList<ServiceItemModel> 服务项目明细 { set; get; }
		/// <summary>
		///  备件耗材明细列表
		/// </summary>
		[JsonProperty("serviceMaterial")]
		public IList<ServiceMaterialModel> 备件耗材明细 { set; get; }
		/// <summary>
		/// 提成明细列表
		/// </summary>
		[JsonProperty("servicesDeduct")]
		public IList<ServiceDeductModel> 提成明细 { set; get; }

	}

	/// <summary>
	/// 服务项目明细
	/// </summary>
	public class ServiceItemModel
	{
		/// <summary>
		/// 结算方式
		/// </summary>
		[JsonProperty("ChargeStyle")]
		public string 结算方式 { get; set; }
		/// <summary>
		/// 服务项目编号
		/// </summary>
		[JsonProperty("ItemNo")]
		public string 项目编号 { get; set; }
		/// <summary>
		/// 服务项目名称
		/// </summary>
		[JsonProperty("Name")]
		public string 项目名称 { get; set; }
		/// <summary>
		/// 服务项目单价
		/// </summary>
		[JsonProperty("Price")]
		public decimal 单价 { get; set; }
		/// <summary>
		///  技术员
		/// </summary>
		[JsonProperty("Tec")]
		public string 技术员 { get; set; }
		/// <summary>
		/// 备注
		/// </summary>
		[JsonProperty("Remark")]
		public string 备注 { get; set; }
		/// <summary>
		/// 数量
		/// </summary>
		[JsonProperty("Count")]
		public decimal 数量 { get; set; }
		/// <summary>
		/// 合计
		/// </summary>
		[JsonProperty("Total")]
		public decimal 金额 { get; set; }
		/// <summary>
		/// 折扣
		/// </summary>
		[JsonProperty("Dis")]
		public decimal 折扣 { get; set; }
	}

	/// <summary>
	/// 备件耗材明细
	/// </summary>
	public class ServiceMaterialModel
	{
		/// <summary>
		/// 是否需要赔付
		/// </summary>
		[JsonProperty("ChargeStyle")]
		public string 结算方式 { get; set; }
		/// <summary>
		/// 产品编号
		/// </summary>
		[JsonProperty("GoodsNo")]
		public string 产品编号 { get; set; }
		/// <summary>
		/// 产品名称
		/// </summary>
		[JsonProperty("Name")]
		public string 产品名称 { get; set; }
		/// <summary>
		/// 单价
		/// </summary>
		[JsonProperty("Price")]
		public decimal 单价 { get; set; }
		/// <summary>
		/// 产品品牌
		/// </summary>
		[JsonProperty("ProductBrandName")]
		public string 品牌 { get; set; }
		/// <summary>
		/// 数量
		/// </summary>
		[JsonProperty("Qty")]
		public decimal 数量 { get; set; }
		/// <summary>
		/// 序列号
		/// </summary>
		[JsonProperty("Sn")]
		public string 序列号 { get; set; }
		/// <summary>
		/// 产品规格
		/// </summary>
		[JsonProperty("Spec")]
		public string 规格 { get; set; }
		/// <summary>
		///  金额
		/// </summary>
		[JsonProperty("Total")]
		public decimal 金额 { get; set; }
		/// <summary>
		/// 备注
		/// </summary>
		[JsonProperty("Remark")]
		public string 备注 { get; set; }
		/// <summary>
		/// 产品单位
		/// </summary>
		[JsonProperty("UnitName")]
		public string 单位 { get; set; }
		/// <summary>
		/// 折扣
		/// </summary>
		[JsonProperty("Dis")]
		public decimal 折扣 { get; set; }
		/// <summary>
		/// 维修期
		/// </summary>
		[JsonProperty("MaintenancePeriod")]
		public string 保修期 { get; set; }
		/// <summary>
		/// 保修期截至日期
		/// </summary>
		[JsonProperty("PeriodEndDate")]
		public System.DateTime? 截止日期 { get; set; }
		/// <summary>
		/// 更换方式（旧件退货、旧件丢弃）
		/// </summary>
		[JsonProperty("TransformValue")]
		public string 更换方式 { get; set; }
		/// <summary>
		/// 是否外购
		/// </summary>
		[JsonProperty("IsOutSourcingValue")]
		public string 是否外购 { get; set; }
	}
}
