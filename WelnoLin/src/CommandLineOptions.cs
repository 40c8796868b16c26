using CommandLine;
using System.Reflection;

namespace WelnoLin
{
    class CommandLineOptions
    {
        [Option("token", Required = false, HelpText = "访问令牌")]
        [Obfuscation(Feature = "renaming")]
        public string Token { get; set; }

        [Option("type", Required = false, HelpText = "单据类型")]
        [Obfuscation(Feature = "renaming")]
        public string Type { get; set; }

        [Option("condition", Required = false, HelpText = "打印条件")]
        [Obfuscation(Feature = "renaming")]
        public string Condition { get; set; }

        [Option("action", Required = true, HelpText = "操作: daemon, design, design_from_client, printpreview, quit")]
        [Obfuscation(Feature = "renaming")]
        public string Action { get; set; }
    }
}
