using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 其它应收
    /// </summary>
    [PrintTemplate("qtys")]
    class QtysTemplateHandler : BasePrintTemplateHandler<QtysModel>
    {
    }
}
