using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 盘点单
    /// </summary>
    [PrintTemplate("pdd")]
    class PdTemplateHandler : BasePrintTemplateHandler<StockCheckModel>
    {
    }
}
