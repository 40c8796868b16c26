using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 成本结算
    /// </summary>
    [PrintTemplate("jsd")]
    class JsTemplateHandler : BasePrintTemplateHandler<ServiceListChargeModel>
    {
    }
}
