using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 发货单
    /// </summary>
    [PrintTemplate("fhd")]
    class FhTemplateHandler : BasePrintTemplateHandler<RcvSndModel>
    {
    }
}
