/*
 * Json.NET fills this goods list from the key singleGoodsTmPrintData.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace WelnoLin.TmplDto
{
    class GoodsListModel
    {
        [JsonProperty("singleGoodsTmPrintData")]
        public IList<GoodsModel> 打印信息 { get; set; }
    }
}
