namespace WelnoLin.TmplDto
{
	/// <summary>
	/// 厂家/服务商附件
	/// </summary>
	public class SerAttachModel
	{
		/// <summary>
		/// 文件名
		/// </summary>
		[Newtonsoft.Json.JsonProperty("FileName")]
		public string 文件名 { set; get; }
		/// <summary>
		/// 上传日期
		/// </summary>
		[Newtonsoft.Json.JsonProperty("CreateTime")]
		public System.DateTime 上传日期 { set; get; }
		/// <summary>
		/// 上传人
		/// </summary>
		[Newtonsoft.Json.JsonProperty("CreateMemberName")]
		public string 上传人 { set; get; }
	}
}
