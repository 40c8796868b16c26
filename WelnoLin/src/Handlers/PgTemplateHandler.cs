using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 派工单
    /// </summary>
    [PrintTemplate("pgd")]
    class PgTemplateHandler : BasePrintTemplateHandler<ServicesListModel>
    {
    }
}
