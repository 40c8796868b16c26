using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 其它应付
    /// </summary>
    [PrintTemplate("qtyf")]
    class QtyfTemplateHandler : BasePrintTemplateHandler<QtyfModel>
    {
    }
}
