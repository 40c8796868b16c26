using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 条码2标签
    /// </summary>
    [PrintTemplate("tm2")]
    class Tm2TemplateHandler : BasePrintTemplateHandler<StockSnListModel>
    {
    }
}
