namespace WelnoLin
{
    /// <summary>
    /// 后台服务状态
    /// </summary>
    enum BackgroundState
    {
        Initializing,
        Initialized,
        DataLoading,
        DataLoaded,
        Dispatching,
        Dispatched
    }
}
