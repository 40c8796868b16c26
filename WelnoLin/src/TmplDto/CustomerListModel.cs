namespace WelnoLin.TmplDto
{
	/// <summary>
	/// Customer record exposed to the template as 客户信息 on a sales invoice. Property names are the
	/// Chinese field captions the designer shows, and each JsonProperty gives the source key.
	/// Renaming a property breaks templates already bound to it, and changing a JsonProperty breaks
	/// binding to the business data.
	/// </summary>
	internal class CustomerListModel
	{
		/// <summary>
		/// 客户分类
		/// </summary>
		[Newtonsoft.Json.JsonProperty("CustomerClassName")]
		public string 客户分类 { set; get; }
		/// <summary>
		/// 客户编号
		/// </summary>
		[Newtonsoft.Json.JsonProperty("CustomerNo")]
		public string 客户编号 { set; get; }
		/// <summary>
		/// 客户名称
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Name")]
		public string 客户名称 { set; get; }
		/// <summary>
		/// 联系人
		/// </summary>
		[Newtonsoft.Json.JsonProperty("LinkMan")]
		public string 联系人 { set; get; }
		/// <summary>
		/// 所属部门
		/// </summary>
		[Newtonsoft.Json.JsonProperty("CustomerDept")]
		public string 所属部门 { set; get; }
		/// <summary>
		/// 联系电话
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Tel")]
		public string 联系电话 { set; get; }
		/// <summary>
		/// 地址
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Adr")]
		public string 地址 { set; get; }
		/// <summary>
		/// 客户来源
		/// </summary>
		[Newtonsoft.Json.JsonProperty("CustomerFromName")]
		public string 客户来源 { set; get; }

		/// <summary>
		/// 客户状态
		/// </summary>
		[Newtonsoft.Json.JsonProperty("CustomerStatusName")]
		public string 客户状态 { set; get; }
		/// <summary>
		/// 业务员
		/// </summary>
		[Newtonsoft.Json.JsonProperty("SellerName")]
		public string 业务员 { set; get; }
		/// <summary>
		/// 会员级别
		/// </summary>
		[Newtonsoft.Json.JsonProperty("CustomerMemberName")]
		public string 会员级别 { set; get; }
		/// <summary>
		/// 技术员
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Technician")]
		public string 技术员 { set; get; }
		/// <summary>
		/// 客户区域
		/// </summary>
		[Newtonsoft.Json.JsonProperty("AreaName")]
		public string 客户区域 { set; get; }
		/// <summary>
		/// 邮编
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Zip")]
		public string 邮编 { set; get; }
		/// <summary>
		/// 传真
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Fax")]
		public string 传真 { set; get; }
		/// <summary>
		/// 邮箱
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Email")]
		public string 邮箱 { set; get; }
		/// <summary>
		/// QQ
		/// </summary>
		[Newtonsoft.Json.JsonProperty("QQ")]
		public string QQ { set; get; }
		/// <summary>
		/// 帐号
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Account")]
		public string 帐号 { set; get; }
		/// <summary>
		/// 税号
		/// </summary>
		[Newtonsoft.Json.JsonProperty("TaxNo")]
		public string 税号 { set; get; }
		/// <summary>
		/// 开户行
		/// </summary>
		[Newtonsoft.Json.JsonProperty("OpenBank")]
		public string 开户行 { set; get; }

		/// <summary>
		/// 登记网点
		/// </summary>
		[Newtonsoft.Json.JsonProperty("BranchName")]
		public string 登记网点 { set; get; }
		/// <summary>
		/// 跟踪人
		/// </summary>
		[Newtonsoft.Json.JsonProperty("TrackOperatorName")]
		public string 跟踪人 { set; get; }


		/// <summary>
		/// 自定义1
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Userdef1")]
		public string 自定义1 { set; get; }
		/// <summary>
		/// 自定义2
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Userdef2")]
		public string 自定义2 { set; get; }
		/// <summary>
		/// 自定义3
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Userdef3")]
		public string 自定义3 { set; get; }
		/// <summary>
		/// 自定义4
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Userdef4")]
		public string 自定义4 { set; get; }
		/// <summary>
		/// 自定义5
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Userdef5")]
		public string 自定义5 { set; get; }
		/// <summary>
		/// 自定义6
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Userdef6")]
		public string 自定义6 { set; get; }
		/// <summary>
		/// 可用额度
		/// </summary>
		[Newtonsoft.Json.JsonProperty("UseLimit")]
		public decimal? 可用额度 { set; get; }
		/// <summary>
		/// 结款期限
		/// </summary>
		[Newtonsoft.Json.JsonProperty("TimeLimit")]
		public int? 结款期限 { set; get; }
		/// <summary>
		/// 备注
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Remark")]
		public string 备注 { set; get; }
		/// <summary>
		/// 折扣
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Dis")]
		public decimal 会员级别折扣 { set; get; }
		/// <summary>
		/// 执行价格
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Price")]
		public string 会员级别执行价格 { set; get; }
		/// <summary>
		/// 价格策略
		/// </summary>
		[Newtonsoft.Json.JsonProperty("PriceStrategyName")]
		public string 价格策略 { set; get; }

		/// <summary>
		/// 往来余额
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Balance")]
		public decimal 往来余额 { set; get; }

		/// <summary>
		/// 开票抬头
		/// </summary>
		[Newtonsoft.Json.JsonProperty("InvoiceRise")]
		public string 开票抬头 { set; get; }
	}
}
