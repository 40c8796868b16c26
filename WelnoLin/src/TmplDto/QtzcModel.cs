using Newtonsoft.Json;
using System.Net.Http;
using System.Windows.Forms;

namespace WelnoLin.TmplDto
{
    /// <summary>
    /// 其他支出：- [htmlEvent.qtzcModel.format.temp]
    /// </summary>
    public class QtzcModel : QtsrModelBase
    {
        #region 业务会话：主表 - [htmlEvent.qtzcModel.format.temp]
        /// <summary>总金额</summary>
        [JsonProperty("RealDueMoney")]
        public decimal 总金额 { get; set; }
        /// <summary>付款方式</summary>
        [JsonProperty("ChargeModeName")]
        public string 付款方式 { get; set; }
        /// <summary>付款账户名称</summary>
        [JsonProperty("AccountName")]
        public string 付款账户 { get; set; }
        #endregion
    }
}
