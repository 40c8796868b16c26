using Newtonsoft.Json;

namespace WelnoLin.TmplDto
{
    /// <summary>
    /// 附件详情
    /// </summary>
    public class AttachmentItem
    {
        /// <summary>
        /// Url
        /// </summary>
        [JsonProperty("Url")]
        public string 网址 { get; set; }

    }

    /// <summary>
    /// 附件详情
    /// </summary>
    public class AttachmentItem2
    {
        /// <summary>
        /// Url
        /// </summary>
        [JsonProperty("FilePath")]
        public string 网址 { get; set; }

    }
}
