using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 派征单
    /// </summary>
    [PrintTemplate("pzd")]
    class PzTemplateHandler : BasePrintTemplateHandler<ServicesListModel>
    {
    }
}
