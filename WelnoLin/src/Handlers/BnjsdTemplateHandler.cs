using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 保内结算
    /// </summary>
    [PrintTemplate("bnjsd")]
    class BnjsdTemplateHandler : BasePrintTemplateHandler<PaoneChargeModel>
    {
    }
}
