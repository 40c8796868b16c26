using System;
using Newtonsoft.Json;

namespace WelnoLin.TmplDto
{
    /// <summary>
    /// 派工
    /// </summary>
    public class DispatchingModel
    {
        /// <summary>
        /// Id数组
        /// </summary>
        public int[] Ids { get; set; }

        /// <summary>
        /// 下步处理
        /// </summary>
        [JsonProperty("下步处理")]
        public string DoStyle { get; set; }

        /// <summary>
        /// 处理步骤
        /// </summary>
        [JsonProperty("TakeSteps")]
        public string 处理步骤 { get; set; }

        /// <summary>
        /// 是否修完未取
        /// </summary>
        [JsonProperty("是否修完未取")]
        public bool IsTake { get; set; }

        /// <summary>
        /// 上门时间
        /// </summary>
        [JsonProperty("上门时间")]
        public DateTime? VisitDate { get; set; }

        /// <summary>
        /// 处理时长天
        /// </summary>
        [JsonProperty("处理时长天")]
        public int? Days { get; set; }

        /// <summary>
        /// 处理时长小时
        /// </summary>
        [JsonProperty("处理时长小时")]
        public decimal? Hours { get; set; }

        /// <summary>
        /// 执行过程
        /// </summary>
        [JsonProperty("执行过程")]
        public string Course { get; set; }
    }
}
