using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 领条单
    /// </summary>
    [PrintTemplate("ltd")]
    class LtTemplateHandler : BasePrintTemplateHandler<BroughtBackModel>
    {
    }
}
