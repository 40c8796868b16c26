using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 其它支出
    /// </summary>
    [PrintTemplate("qtzc")]
    class QtzcTemplateHandler : BasePrintTemplateHandler<IncomeExpensesModel>
    {
    }
}
