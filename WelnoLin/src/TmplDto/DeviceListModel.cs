/*
 * Json.NET fills this device list from the JSON array under the key Detail.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace WelnoLin.TmplDto
{
    class DeviceListModel
    {
        /// <summary>
        /// 设备批量打印
        /// </summary>
        [JsonProperty("Detail")]
        public IList<DeviceModel> 打印信息 { get; set; }
    }
}
