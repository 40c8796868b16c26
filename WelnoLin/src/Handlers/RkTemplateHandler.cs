using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 入库单
    /// </summary>
    [PrintTemplate("rkd")]
    class RkTemplateHandler : BasePrintTemplateHandler<StockInModel>
    {
    }
}
