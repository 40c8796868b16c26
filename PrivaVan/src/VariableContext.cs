using CommandLine;
using PrivaVan.Models;
using System.IO;
using System.Linq;

namespace PrivaVan
{
    static class VariableContext
    {
        /// <summary>
        /// 程序所在目录, shared with WelnoLin.exe
        /// </summary>
        internal static string RootPath { get; } = Path.GetDirectoryName(typeof(VariableContext).Assembly.Location);

        internal static UpdaterCommandLineOptions CommandLineOptions { get; private set; }

        internal static CheckClientUpdateResult ClientUpdateInfo { get; set; }

        /// <summary>
        /// 下载的更新包
        /// </summary>
        internal static string UpdateArchiveFilePath { get; set; }

        /// <summary>
        /// Parses Environment.GetCommandLineArgs(), whose first item is the program's path.
        /// </summary>
        internal static bool ParseArguments(string[] args)
        {
            var result = Parser.Default.ParseArguments<UpdaterCommandLineOptions>(args.Skip(1));
            result.WithParsed(options => CommandLineOptions = options);
            return result.Tag == ParserResultType.Parsed;
        }
    }
}
