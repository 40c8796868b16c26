using System;

namespace WelnoLin.Formatters
{
    public class CurrentPrintTypeGetter
    {
        public static string 当前打印类型()
        {
            return VariableContext.CommandLineOptions.Type;
        }
        /// <summary>
        /// Never returns null. A blank or unmapped type code yields "".
        /// </summary>
        public static string 当前打印类型名称()
        {
            if (string.IsNullOrWhiteSpace(VariableContext.CommandLineOptions.Type))
            {
                return "";
            }
            else if (TemplateService.TypeToNameMap.TryGetValue(VariableContext.CommandLineOptions.Type,out string name))
            {
                return name;
            }
            return "";
        }
    }
}
