using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 付款单
    /// </summary>
    [PrintTemplate("fkd")]
    class FkTemplateHandler : BasePrintTemplateHandler<IncomeExpensesModel>
    {
    }
}
