using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 维修单
    /// </summary>
    [PrintTemplate("xd")]
    class XdTemplateHandler : BasePrintTemplateHandler<ServiceListChargeModel>
    {
    }
}
