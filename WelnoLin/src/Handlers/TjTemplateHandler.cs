using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 调价单
    /// </summary>
    [PrintTemplate("tjd")]
    class TjTemplateHandler : BasePrintTemplateHandler<RegulateModel>
    {
    }
}
