using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Windows.Forms;

namespace WelnoLin.TmplDto
{
    /// <summary>
    /// 其他应付：- [htmlEvent.qtyfModel.format.temp]
    /// </summary>
    internal class QtyfModel : QtysModel
    {
        #region 业务会话：主表 - [htmlEvent.qtyfModel.format.temp]
        /// <summary>到期日期</summary>
        [JsonProperty("DueDate")]
        public override DateTime 业务日期 { get; set; }
        #endregion
    }
}
