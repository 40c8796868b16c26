using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 报销单
    /// </summary>
    [PrintTemplate("bxd")]
    class BxdTemplateHandler : BasePrintTemplateHandler<ExpenseModel>
    {
    }
}
