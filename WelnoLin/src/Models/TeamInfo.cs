namespace WelnoLin.Models
{
    /// <summary>
    /// A team record. CanDesignTemplate is false unless the source sets it.
    /// </summary>
    class TeamInfo
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string ShortName { get; set; }

        public string Icon { get; set; }

        /// <summary>
        /// 是否可以设计打印模板
        /// </summary>
        public bool CanDesignTemplate { get; set; }
    }
}
