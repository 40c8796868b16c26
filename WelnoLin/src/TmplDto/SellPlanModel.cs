using System.Collections.Generic;

namespace WelnoLin.TmplDto
{
	/// <summary>
	/// 销售订单
	/// </summary>
	internal class SellPlanModel : BaseModel
	{
		/// <summary>
		/// 所属网点
		/// </summary>
		[Newtonsoft.Json.JsonProperty("BranchName")]
		public string 所属网点 { set; get; }
		/// <summary>
		/// 关联业务单号
		/// </summary>
		[Newtonsoft.Json.JsonProperty("BillId")]
		public string 销售订单号 { set; get; }
		/// <summary>
		/// 结算账户
		/// </summary>
		[Newtonsoft.Json.JsonProperty("AccountName")]
		public string 结算账户 { set; get; }
		/// <summary>
		/// 预收金额
		/// </summary>
		[Newtonsoft.Json.JsonProperty("AdvanceMoney")]
		public decimal 预收金额 { set; get; }

		/// <summary>
		/// 结算方式
		/// </summary>
		[Newtonsoft.Json.JsonProperty("ChargeModeName")]
		public string 结算方式 { set; get; }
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
		/// 客户编号
		/// </summary>
		[Newtonsoft.Json.JsonProperty("CustomerNo")]
		public string 客户编号 { set; get; }
		/// <summary>
		/// 价税合计
		/// </summary>
		[Newtonsoft.Json.JsonProperty("GoodsAmount")]
		public decimal 价税合计 { set; get; }

		/// <summary>
		/// 开票金额
		/// </summary>
		[Newtonsoft.Json.JsonProperty("InvoiceAmount")]
		public decimal? 开票金额 { set; get; }
		/// <summary>
		/// 发票类别
		/// </summary>
		[Newtonsoft.Json.JsonProperty("InvoiceClassName")]
		public string 发票类别 { set; get; }
		/// <summary>
		/// 发票开票日期
		/// </summary>
		[Newtonsoft.Json.JsonProperty("InvoiceDate")]
		public System.DateTime? 开票日期 { set; get; }
		/// <summary>
		/// 发票顺序号
		/// </summary>
		[Newtonsoft.Json.JsonProperty("InvoiceNo")]
		public string 发票号码 { set; get; }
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
		/// 优惠金额
		/// </summary>
		[Newtonsoft.Json.JsonProperty("PreMoney")]
		public decimal 优惠金额 { set; get; }
		/// <summary>
		/// 合计数量
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Qty")]
		public decimal 合计数量 { set; get; }

		/// <summary>
		/// 备注
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Remark")]
		public string 备注 { set; get; }

		/// <summary>
		/// 发生日期
		/// </summary>
		[Newtonsoft.Json.JsonProperty("SellPlanDate")]
		public System.DateTime? 业务日期 { set; get; }
		/// <summary>
		/// 制单日期
		/// </summary>
		[Newtonsoft.Json.JsonProperty("CreateTime")]
		public System.DateTime 制单日期 { set; get; }
		/// <summary>
		/// 送货人
		/// </summary>
		[Newtonsoft.Json.JsonProperty("SndOperatorName")]
		public string 送货人 { set; get; }

		/// <summary>
		/// 预约安装时间
		/// </summary>
		[Newtonsoft.Json.JsonProperty("SubscribeDate")]
		public System.DateTime? 预约安装 { set; get; }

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
		/// 税额
		/// </summary>
		[Newtonsoft.Json.JsonProperty("TaxAmount")]
		public decimal 税额 { set; get; }

		/// <summary>
		/// 合同编号
		/// </summary>
		[Newtonsoft.Json.JsonProperty("ContractNo")]
		public string 合同编号 { set; get; }
		/// <summary>
		/// 明细
		/// </summary>
		[Newtonsoft.Json.JsonProperty("PlanDetails")]
		public IList<SellPlanDetailModel> 明细 { set; get; }

		/// <summary>
		/// 打印次数
		/// </summary>
		[Newtonsoft.Json.JsonProperty("PrintCount")]
		public int 打印次数 { set; get; }
		/// <summary>
		/// 地址
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Adr")]
		public string 客户地址 { set; get; }
	}
}
