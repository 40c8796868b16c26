using CommandLine;
using RailwaySharp.ErrorHandling;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using WelnoLin.Models;
using WelnoLin.Utility;

namespace WelnoLin
{
    static class VariableContext
    {
        /// <summary>
        /// Guards the template lists and the command dispatch.
        /// </summary>
        internal static readonly object _locker = new object();

        /// <summary>
        /// 程序所在目录
        /// </summary>
        internal static string RootPath { get; } = Path.GetDirectoryName(typeof(VariableContext).Assembly.Location);

        internal static CommandLineOptions CommandLineOptions { get; set; }

        internal static TeamInfo TeamInfo { get; set; }

        internal static bool CanDesignTemplate { get; set; }

        /// <summary>
        /// 当前类型的模板
        /// </summary>
        internal static List<PrintTemplateModel> PrintTemplates { get; set; }

        /// <summary>
        /// 服务器上的全部模板
        /// </summary>
        internal static List<PrintTemplateModel> UncategoriedPrintTemplates { get; set; }

        /// <summary>
        /// 显示打印对话框并且直接打印
        /// </summary>
        internal static bool ShowPrintDialog { get; set; }

        /// <summary>
        /// 不显示打印对话框直接打印
        /// </summary>
        internal static bool DirectPrint { get; set; }

        internal static bool ParseArguments(string[] args)
        {
            var result = Parser.Default.ParseArguments<CommandLineOptions>(args);
            result.WithParsed(options => CommandLineOptions = options);
            return result.Tag == ParserResultType.Parsed;
        }

        /// <summary>
        /// 重新拉取服务器上的全部模板, without blocking the caller, which may be the UI thread; a
        /// failure is logged and keeps the previous list.
        /// </summary>
        internal static Task PullServerPrintTemplates()
        {
            return DesignerDataLoader.LoadTemplateListAsync().ContinueWith(task =>
            {
                if (task.IsFaulted || task.IsCanceled)
                {
                    SimpleLog.Log(QuietApplicationLauncher.GetFirstRealException(task.Exception));
                    return;
                }
                if (task.Result.Tag == ResultType.Bad)
                {
                    SimpleLog.Log(string.Join("\r\n", task.Result.FailedWith()));
                    return;
                }
                lock (_locker)
                {
                    UncategoriedPrintTemplates = task.Result.SucceededWith();
                }
            }, TaskScheduler.Default);
        }
    }
}
