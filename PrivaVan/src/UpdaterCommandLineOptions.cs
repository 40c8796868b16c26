/*
 * Holds the single parsed switch that suppresses the updater's prompts and message boxes.
 */
using CommandLine;
using System.Reflection;

namespace PrivaVan
{
    class UpdaterCommandLineOptions
    {
        [Option('s', "slient", Required = false, Default = false, HelpText = "是否静默模式")]
        [Obfuscation(Feature ="renaming")]
        public bool Slient { get;  set; }
    }
}
