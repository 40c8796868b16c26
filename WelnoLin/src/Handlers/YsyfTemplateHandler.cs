using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 预收预付
    /// </summary>
    [PrintTemplate("ysyf")]
    class YsyfTemplateHandler : BasePrintTemplateHandler<ArrearageModel>
    {
    }
}
