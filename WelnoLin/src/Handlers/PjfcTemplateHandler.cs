using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 配件返厂
    /// </summary>
    [PrintTemplate("pjfc")]
    class PjfcTemplateHandler : BasePrintTemplateHandler<PartsToMan>
    {
    }
}
