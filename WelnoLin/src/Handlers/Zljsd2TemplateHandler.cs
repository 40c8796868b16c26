using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 租赁结算单2
    /// </summary>
    [PrintTemplate("zljsd2")]
    class Zljsd2TemplateHandler : BasePrintTemplateHandler<LeaseChargeModel>
    {
    }
}
