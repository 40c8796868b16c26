/*
 * Prepares the process for report work by setting HTTPS certificate validation and registering
 * three helper methods as FastReport script functions.
 */
namespace WelnoLin
{
    using System.Net;
    using System.Net.Security;
    using WelnoLin.Formatters;
    using FastReport.Utils;

    static class ReportEnvInitializer
    {
        internal static void Initialize()
        {
            // Accepts a server certificate only when validation reported no policy errors.
            ServicePointManager.ServerCertificateValidationCallback += (sender, cert, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;

            // The category is created before functions are added to it.
            RegisteredObjects.AddFunctionCategory("帮助方法", "帮助方法");
            RegisteredObjects.AddFunction(typeof(ChnCurrencyFormatter).GetMethod("金额转换大写"), "帮助方法");

            var formatterType = typeof(CurrentPrintTypeGetter);
            RegisteredObjects.AddFunction(formatterType.GetMethod("当前打印类型"), "帮助方法");
            RegisteredObjects.AddFunction(formatterType.GetMethod("当前打印类型名称"), "帮助方法");
        }
    }
}
