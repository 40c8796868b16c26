/*
 * Wraps the charge record read from "modelData" and exposes its three detail lists directly,
 * giving an empty list when the record or a list is null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace WelnoLin.TmplDto
{
	internal class ServiceListChargeModel
	{
		/// <summary>
		///  打印字段
		/// </summary>
		[JsonProperty("modelData")]
		public ChargeModel 打印字段 { set; get; }
		/// <summary>
		/// Not serialized; a null source yields a new empty list on each read, so anything added to
		/// it is lost.
		/// </summary>
		[JsonIgnore]
		public IList<ServiceItemModel> 服务项目明细 { get => 打印字段?.服务项目明细 ?? new List<ServiceItemModel>(); }
		[JsonIgnore]
		public IList<ServiceMaterialModel> 备件耗材明细 { get => 打印字段?.备件耗材明细 ?? new List<ServiceMaterialModel>(); }
		[JsonIgnore]
		public IList<ServiceDeductModel> 提成明细 { get => 打印字段?.提成明细 ?? new List<ServiceDeductModel>(); }
	}
}
