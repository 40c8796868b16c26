using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 其它收入
    /// </summary>
    [PrintTemplate("qtsr")]
    class QtsrTemplateHandler : BasePrintTemplateHandler<IncomeExpensesModel>
    {
    }
}
