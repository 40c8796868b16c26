using System.Collections.Generic;

namespace WelnoLin.TmplDto
{
	/// <summary>
	/// 销售报价单
	/// </summary>
	internal class SellQuotationModel : BaseModel
	{
		/// <summary>
		/// 地址
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Adr")]
		public string 地址 { set; get; }
		/// <summary>
		/// 审核日期
		/// </summary>
		[Newtonsoft.Json.JsonProperty("ChkDate")]
		public System.DateTime? 审核日期 { set; get; }
		/// <summary>
		/// 审核人
		/// </summary>
		[Newtonsoft.Json.JsonProperty("ChkOperatorName")]
		public string 审核人 { set; get; }
		/// <summary>
		/// 客户名称
		/// </summary>
		[Newtonsoft.Json.JsonProperty("CustomerName")]
		public string 客户名称 { set; get; }

		/// <summary>
		/// 价税合计
		/// </summary>
		[Newtonsoft.Json.JsonProperty("GoodsAmount")]
		public decimal 价税合计 { set; get; }

		/// <summary>
		/// 联系人
		/// </summary>
		[Newtonsoft.Json.JsonProperty("LinkMan")]
		public string 联系人 { set; get; }

		/// <summary>
		/// 业务员
		/// </summary>
		[Newtonsoft.Json.JsonProperty("OperatorName")]
		public string 业务员 { set; get; }
		/// <summary>
		/// Total quantity. Unlike its neighbours, this property has no summary comment; it maps
		/// from the JSON key "Qty".
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Qty")]
		public decimal 合计数量 { set; get; }

		/// <summary>
		/// 备注
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Remark")]
		public string 备注 { set; get; }

		/// <summary>
		/// 业务日期
		/// </summary>
		[Newtonsoft.Json.JsonProperty("QuotationDate")]
		public System.DateTime? 业务日期 { set; get; }
		/// <summary>
		/// 制单时间
		/// </summary>
		[Newtonsoft.Json.JsonProperty("CreateTime")]
		public System.DateTime 制单日期 { set; get; }
		/// <summary>
		/// 制单人
		/// </summary>
		[Newtonsoft.Json.JsonProperty("CreateMemberName")]
		public string 制单人 { set; get; }

		/// <summary>
		/// 联系电话
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Tel")]
		public string 联系电话 { set; get; }

		/// <summary>
		/// 合计金额
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Total")]
		public decimal 合计金额 { set; get; }
		/// <summary>
		/// 明细
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Details")]
		public IList<SellQuotationDetailModel> 明细 { set; get; }
		/// <summary>
		/// 业务部门
		/// </summary>
		[Newtonsoft.Json.JsonProperty("OperatorDepartmentName")]
		public string 业务部门 { set; get; }
	}
}
