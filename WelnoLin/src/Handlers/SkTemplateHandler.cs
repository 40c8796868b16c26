using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 收款单
    /// </summary>
    [PrintTemplate("skd")]
    class SkTemplateHandler : BasePrintTemplateHandler<IncomeExpensesModel>
    {
    }
}
