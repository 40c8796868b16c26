using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 售价结算
    /// </summary>
    [PrintTemplate("sjd")]
    class SjTemplateHandler : BasePrintTemplateHandler<ServicesListModel>
    {
    }
}
