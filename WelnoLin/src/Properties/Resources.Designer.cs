namespace WelnoLin.Properties
{
    /// <summary>
    /// 强类型资源类, for Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("WelnoLin.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Icon design
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("design"); }
        }
    }
}
