using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 结算单 打印
    /// </summary>
    [PrintTemplate("JSDPL")]
    class JSDPLTemplateHandler : BasePrintTemplateHandler<BatchPrintJSDModel>
    {
    }
}
