namespace PrivaVan.Models
{
    /// <summary>
    /// 检查更新结果
    /// </summary>
    class CheckClientUpdateResult
    {
        public bool HasUpdate { get; set; }

        /// <summary>
        /// 更新包地址
        /// </summary>
        public string ClientPath { get; set; }
    }
}
