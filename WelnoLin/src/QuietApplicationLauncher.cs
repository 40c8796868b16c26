/*
 * Drives the client's startup and command dispatch. Init stores the UI task scheduler and creates
 * a ten-minute timer that pulls server print templates. InitTeamData then sets up the report
 * environment, starts the data load and runs an update check on a background task, starting the
 * timer once that task ends, even if it faulted. LoadInitDataAsync chains a team-data load and a
 * template-list load onto the stored scheduler, writes the results into VariableContext, and then
 * calls either a callback or DispatchCmd. DispatchCmd acts on the command-line action through a
 * one-slot semaphore and a shared lock. Init must run before InitTeamData, which needs the timer
 * and scheduler that Init sets.
 */
namespace WelnoLin
{
    using System;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Timers;
    using System.Windows.Forms;
    using WelnoLin.Utility;
    using ErrorHandling = RailwaySharp.ErrorHandling;

    static class QuietApplicationLauncher
    {
        /// <summary>
        /// Scheduler that the data-loading continuations run on; DispatchCmd swaps it for a while
        /// when it reloads data on another thread.
        /// </summary>
        private static TaskScheduler _uiScheduler;
        private static System.Timers.Timer _timer;

        internal static void Init(TaskScheduler uiScheduler)
        {
            _uiScheduler = uiScheduler;
            // 10 * 60 * 1000 ms = 600000 ms, so Elapsed fires every ten minutes once the timer is
            // started; it is created stopped and only InitTeamData's continuation starts it.
            _timer = new System.Timers.Timer(10 * 60 * 1000);
            _timer.Elapsed += _timer_Elapsed;
        }

        private static void _timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Runs on a thread-pool thread, not the UI thread, because no SynchronizingObject is
            // set on the timer.
            VariableContext.PullServerPrintTemplates();
        }

        internal static void InitTeamData()
        {
            Task.Factory
             .StartNew(() =>
             {
                 Program.EventNotifier.SetBackgroundState(BackgroundState.Initializing);
                 Program.EventNotifier.OnStateChange("初始化", "正在初始化报表设计器...", ToolTipIcon.Info);

                 ReportEnvInitializer.Initialize();
                 // Not awaited: it only starts a continuation chain and returns, so the update
                 // check runs while data is still loading. No callback is passed, so on success
                 // the chain ends by dispatching the startup command.
                 LoadInitDataAsync(); // 第一次登录
                 ClientUpdater.CheckUpdate(true);
             })
             .ContinueWith(task =>
             {
                 if (task.IsFaulted)
                 {
                     SimpleLog.Log(GetFirstRealException(task.Exception));
                 }

                 // Runs whether the startup work succeeded or faulted, so the periodic template
                 // pull starts in both cases.
                 _timer.Start();
             });
        }

        internal static void Quit()
        {
            // The null check lets Quit run even if Init never created the timer.
            _timer?.Stop();
            Program.EventNotifier.BeforeQuit();
            SingleInstance<frmDaemon>.Cleanup();
            // 退出
            Environment.Exit(0);
        }

        /// <summary>
        /// Unwraps an exception to its innermost cause. An AggregateException is flattened, its
        /// first inner exception is taken, and InnerException is followed to the end; e.g.
        /// Aggregate(Aggregate(A wrapping B)) yields B. Any other exception, or null, comes back as
        /// given.
        /// </summary>
        internal static Exception GetFirstRealException(Exception exception)
        {
            Exception ex = exception;

            if (ex is AggregateException aggregateException)
            {
                ex = aggregateException.Flatten().InnerException;
                while (ex?.InnerException != null)
                {
                    ex = ex.InnerException;
                }
            }

            // Falls back to the original exception when flattening gave no inner exception.
            return ex ?? exception;
        }

        /// <summary>
        /// Loads team info, then the full template list, with both continuations on _uiScheduler.
        /// When cb is given it takes the place of the final DispatchCmd call, and it is also
        /// invoked on the failure paths, so a caller blocked on it is released when loading fails
        /// as well as when it succeeds.
        /// </summary>
        private static void LoadInitDataAsync(Action cb = null)
        {
            Program.EventNotifier?.OnStateChange("初始化", "正在加载企业数据...", ToolTipIcon.Info);

            DesignerDataLoader.Init();

            DesignerDataLoader.LoadInitDataAsync()
            .ContinueWith(task =>
            {
                // Bad is the failure case of the RailwaySharp result; FailedWith returns its
                // messages.
                if (task.IsFaulted || task.IsCanceled || task.Result.Tag == ErrorHandling.ResultType.Bad)
                {
                    SimpleLog.Log(string.Join("\r\n", task.Result.FailedWith()));
                    cb?.Invoke();
                    return;
                }
                VariableContext.TeamInfo = task.Result.SucceededWith();
                // A null TeamInfo leaves design permission off.
                VariableContext.CanDesignTemplate = VariableContext.TeamInfo?.CanDesignTemplate ?? false;

                Program.EventNotifier?.SetBackgroundState(BackgroundState.Initialized);

            }, _uiScheduler)
            .ContinueWith(_ =>
            {
                // The antecedent task is ignored, so this step runs after the previous
                // continuation whatever its outcome.
                Program.EventNotifier?.OnStateChange("初始化", "正在初始化模板数据源...", ToolTipIcon.Info);
                Program.EventNotifier?.SetBackgroundState(BackgroundState.DataLoading);

                DesignerDataLoader.LoadTemplateListAsync()
                    .ContinueWith(task =>
                    {
                        if (task.IsFaulted || task.IsCanceled || task.Result.Tag == ErrorHandling.ResultType.Bad)
                        {
                            SimpleLog.Log(task.IsFaulted || task.IsCanceled ? GetFirstRealException(task.Exception)?.ToString() : string.Join("\r\n", task.Result.FailedWith()));
                            SimpleLog.Log("无法加载模板数据, 即将退出");
                            cb?.Invoke();
                            return;
                        }

                        // Kept unfiltered; DispatchCmd picks out the requested Type from it.
                        VariableContext.UncategoriedPrintTemplates = task.Result.SucceededWith();
                        Program.EventNotifier?.OnStateChange("初始化", "初始化完成, 您已经可以使用设计器了", ToolTipIcon.Info);
                        Program.EventNotifier?.SetBackgroundState(BackgroundState.DataLoaded);
                        Program.EventNotifier?.OnAppReady();

                        if (cb != null)
                        {
                            // 调度式加载也存在
                            cb();
                        }
                        else
                        {
                            // No callback means this is the first load, so the startup command
                            // line is dispatched against the daemon window.
                            DispatchCmd(Program.DaemonWindow);
                        }
                    }, _uiScheduler);
            }, _uiScheduler);
        }

        /// <summary>
        /// One slot, so only one dispatch runs the section that opens windows at a time; each path
        /// out of that section must release it before returning or exiting.
        /// </summary>
        private static readonly SemaphoreSlim _semaphoreSlim = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Reloads data if the authorization token changed, then acts on CommandLineOptions.Action:
        /// "daemon" does nothing, "quit" shuts down, "design_from_client" asks for a template type
        /// and continues as "design", "design" opens the designer and "printpreview" opens the
        /// preview. When quiet is set, errors are logged instead of shown before the process exits.
        /// </summary>
        internal static void DispatchCmd(Form frmInstance, bool quiet = false)
        {
            // 若授权发生变化，则再次请求授权
            var token = DesignerDataLoader.GetAuthorizationToken();
            // Only a non-null token that differs from the command-line token triggers the reload.
            if (token != null && token != VariableContext.CommandLineOptions.Token)
            {
                var waitHandle = new AutoResetEvent(false);

                // 这里需要到另一个线程去, 不然消息框会卡死
                // 数据进行转移
                var currentUIScheduler = _uiScheduler;
                var currentSynchronizationContext = SynchronizationContext.Current;
                // The calling thread gets a plain SynchronizationContext and _uiScheduler is
                // rebuilt from it, so LoadInitDataAsync's continuations post to the thread pool
                // instead of to this thread, which is about to block in WaitOne.
                SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
                _uiScheduler = TaskScheduler.FromCurrentSynchronizationContext();

                new Thread(() =>
                {
                    // The callback stands in for the DispatchCmd call at the end of loading, so
                    // dispatch does not re-enter itself; it only wakes the waiting thread.
                    LoadInitDataAsync(() =>
                    {
                        waitHandle.Set();
                    });
                })
                {
                    IsBackground = true
                }.Start();

                // Blocks until the callback runs, on success or on failure.
                waitHandle.WaitOne();
                waitHandle.Dispose();
                // Restores the original context and scheduler so later continuations go back to
                // the UI thread.
                SynchronizationContext.SetSynchronizationContext(currentSynchronizationContext);
                _uiScheduler = currentUIScheduler;
            }

            // The daemon action only keeps the process running: nothing opens and the semaphore is
            // never taken.
            if (VariableContext.CommandLineOptions.Action.Equals("daemon", StringComparison.OrdinalIgnoreCase))
            {
                return;
            }
            // Waits rather than skips, so a second dispatch queues behind the current one.
            _semaphoreSlim.Wait();

            lock (VariableContext._locker)
            {
                Program.EventNotifier?.SetBackgroundState(BackgroundState.Dispatching);

                if (VariableContext.CommandLineOptions.Action.Equals("quit", StringComparison.OrdinalIgnoreCase))
                {
                    _semaphoreSlim.Release();
                    Quit();
                    Environment.FailFast("客户端请求退出打印服务器");
                }

                if (VariableContext.CommandLineOptions.Action.Equals("design_from_client", StringComparison.OrdinalIgnoreCase))
                {
                    // Permission comes from the team info loaded in LoadInitDataAsync.
                    if (!VariableContext.CanDesignTemplate)
                    {
                        _semaphoreSlim.Release();

                        // In quiet mode no dialog is shown; the reason is logged and the process
                        // ends.
                        if (quiet)
                        {
                            SimpleLog.Log("没有【打印设置】权限, 无法设计模板！");
                            Environment.Exit(0);
                            return;
                        }

                        MessageUtil.ShowMessageBoxAndExit(frmInstance, "没有【打印设置】权限, 无法设计模板！");
                        return;
                    }

                    var dlg = new frmChooseTemplateType();
                    dlg.TopMost = true;
                    dlg.ShowDialog();
                    // Cancelling the type choice ends this dispatch without opening the designer.
                    if (dlg.DialogResult != DialogResult.OK)
                    {
                        dlg.Dispose();
                        dlg = null;
                        Program.EventNotifier?.SetBackgroundState(BackgroundState.Dispatched);
                        _semaphoreSlim.Release();
                        // Without the daemon nothing else is open, so the program ends.
                        if (Program.DaemonWindow == null)
                        {
                            Environment.Exit(0);
                        }
                        return;
                    }
                    // Setting the type and rewriting the action lets the "design" branch below
                    // handle the request as if the command line had asked for design directly.
                    VariableContext.CommandLineOptions.Type = dlg.TemplateType;
                    dlg.Dispose();

                    VariableContext.CommandLineOptions.Action = "design";
                }

                if (VariableContext.CommandLineOptions.Action.Equals("design", StringComparison.OrdinalIgnoreCase))
                {
                    if (!VariableContext.CanDesignTemplate)
                    {
                        _semaphoreSlim.Release();

                        if (quiet)
                        {
                            SimpleLog.Log("没有【打印设置】权限, 无法设计模板！");
                            Environment.Exit(0);
                            return;
                        }

                        MessageUtil.ShowMessageBoxAndExit(frmInstance, "没有【打印设置】权限, 无法设计模板！");
                        return;
                    }

                    SimpleLog.Log("命令调度: 打开设计器");

                    // With the full list cached, it is filtered by type ignoring case, e.g. Type
                    // "order" keeps templates typed "Order" and "ORDER"; the designer opens
                    // without blocking and the semaphore is released at once.
                    if (VariableContext.UncategoriedPrintTemplates != null && VariableContext.UncategoriedPrintTemplates.Any())
                    {
                        VariableContext.PrintTemplates = VariableContext.UncategoriedPrintTemplates.Where(p => p.Type.Equals(VariableContext.CommandLineOptions.Type, StringComparison.OrdinalIgnoreCase)).ToList();
                        var dlg = new frmDesigner(VariableContext.CommandLineOptions.Type,
                                    VariableContext.CommandLineOptions.Condition,
                                    VariableContext.PrintTemplates);
                        dlg.Show();
                        dlg.BringToFront();
                        dlg.Focus();
                        Program.EventNotifier?.SetBackgroundState(BackgroundState.Dispatched);
                        _semaphoreSlim.Release();
                        return;
                    }

                    // Otherwise the list for this type is fetched, the designer opens modally and
                    // the process exits when it closes. The semaphore stays held until that
                    // continuation runs, although this method returns at once.
                    DesignerDataLoader.LoadTemplateListAsync(VariableContext.CommandLineOptions.Type)
                        .ContinueWith(task =>
                        {
                            if (task.IsFaulted || task.IsCanceled || task.Result.Tag == ErrorHandling.ResultType.Bad)
                            {
                                if (quiet)
                                {
                                    SimpleLog.Log(task.IsFaulted || task.IsCanceled ? GetFirstRealException(task.Exception)?.ToString() : string.Join("\r\n", task.Result.FailedWith()));
                                    SimpleLog.Log("无法加载模板数据, 即将退出");
                                    Environment.Exit(0);
                                }
                                else
                                {
                                    MessageUtil.ShowMessageBoxAndExit(frmInstance, "无法加载模板数据, 即将退出");
                                }

                                _semaphoreSlim.Release();
                                return;
                            }
                            VariableContext.PrintTemplates = task.Result.SucceededWith();
                            var dlg = new frmDesigner(VariableContext.CommandLineOptions.Type,
                                        VariableContext.CommandLineOptions.Condition,
                                        VariableContext.PrintTemplates);
                            dlg.ShowDialog();
                            _semaphoreSlim.Release();

                            Environment.Exit(0);
                        }, _uiScheduler);
                    return;
                }


                if (VariableContext.CommandLineOptions.Action.Equals("printpreview", StringComparison.OrdinalIgnoreCase))
                {
                    SimpleLog.Log("命令调度: 打开打印界面");

                    // One event serves both loading steps below, and each worker sets it on
                    // failure too, so this thread never waits for good.
                    var waitHandle = new AutoResetEvent(false);

                    if (VariableContext.UncategoriedPrintTemplates == null || !VariableContext.UncategoriedPrintTemplates.Any())
                    {
                        // The load runs on its own thread and its continuation gets no scheduler,
                        // so it runs on the default scheduler and does not need the UI thread that
                        // WaitOne blocks.
                        new Thread(() =>
                        {
                            DesignerDataLoader.LoadTemplateListAsync(VariableContext.CommandLineOptions.Type)
                                .ContinueWith(task =>
                                {
                                    if (task.IsFaulted || task.IsCanceled || task.Result.Tag == ErrorHandling.ResultType.Bad)
                                    {
                                        // Released first: the message box needs the waiting UI thread.
                                        waitHandle.Set();
                                        MessageUtil.ShowErrorMessageBox(frmInstance, "加载打印模板出现错误");
                                        return;
                                    }

                                    VariableContext.PrintTemplates = task.Result.SucceededWith();
                                    waitHandle.Set();
                                });
                        }).Start();
                        waitHandle.WaitOne();
                    }
                    else
                    {
                        VariableContext.PrintTemplates = VariableContext.UncategoriedPrintTemplates.Where(p => p.Type.Equals(VariableContext.CommandLineOptions.Type, StringComparison.OrdinalIgnoreCase)).ToList();

                    }

                    // With no template of the requested type, the server's default template for
                    // that type is restored and becomes the only entry.
                    if (VariableContext.PrintTemplates == null || !VariableContext.PrintTemplates.Any())
                    {
                        waitHandle.Reset();
                        // 拉取默认模板
                        new Thread(() =>
                        {
                            DesignerDataLoader.RestoreDefaultTemplateAsync(VariableContext.CommandLineOptions.Type)
                                    .ContinueWith(task =>
                                    {
                                        if (task.IsFaulted || task.IsCanceled || task.Result.Tag == ErrorHandling.ResultType.Bad)
                                        {
                                            waitHandle.Set();
                                            MessageUtil.ShowErrorMessageBox(frmInstance, "还原默认模板出现错误");
                                            return;
                                        }
                                        VariableContext.PrintTemplates = new System.Collections.Generic.List<Models.PrintTemplateModel>();
                                        VariableContext.PrintTemplates.Add(task.Result.SucceededWith());

                                        waitHandle.Set();
                                    });
                        }).Start();
                        waitHandle.WaitOne();
                    }

                    waitHandle.Dispose();

                    // With a cached full list the preview opens without blocking and the process
                    // keeps running; otherwise the list is fetched again, the preview opens
                    // modally and the process exits afterwards.
                    if (VariableContext.UncategoriedPrintTemplates != null && VariableContext.UncategoriedPrintTemplates.Any())
                    {
                        var dlg = new frmPrintPreview(VariableContext.CommandLineOptions.Type,
                                    VariableContext.CommandLineOptions.Condition,
                                    VariableContext.PrintTemplates);
                        dlg.ShowForm();
                        Program.EventNotifier?.SetBackgroundState(BackgroundState.Dispatched);
                        _semaphoreSlim.Release();
                        return;
                    }

                    DesignerDataLoader.LoadTemplateListAsync(VariableContext.CommandLineOptions.Type)
                        .ContinueWith(task =>
                        {
                            if (task.IsFaulted || task.IsCanceled || task.Result.Tag == ErrorHandling.ResultType.Bad)
                            {
                                // Released before the exit paths below because none of them comes
                                // back to release it.
                                _semaphoreSlim.Release();

                                if (quiet)
                                {
                                    SimpleLog.Log(task.IsFaulted || task.IsCanceled ? GetFirstRealException(task.Exception)?.ToString() : string.Join("\r\n", task.Result.FailedWith()));
                                    SimpleLog.Log("无法加载模板数据, 即将退出");
                                    Environment.Exit(0);
                                    return;
                                }

                                MessageUtil.ShowMessageBoxAndExit(frmInstance, "无法加载模板数据, 即将退出");
                                return;
                            }
                            VariableContext.PrintTemplates = task.Result.SucceededWith();
                            var dlg = new frmPrintPreview(VariableContext.CommandLineOptions.Type,
                                        VariableContext.CommandLineOptions.Condition,
                                        VariableContext.PrintTemplates);
                            dlg.ShowDialogForm();
                            _semaphoreSlim.Release();

                            Environment.Exit(0);
                        }, _uiScheduler);
                    return;
                }

                // Any other action opens nothing.
                _semaphoreSlim.Release();
            }
        }
    }
}
