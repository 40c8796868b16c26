using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 出库单
    /// </summary>
    [PrintTemplate("ckd")]
    class CkTemplateHandler : BasePrintTemplateHandler<StockOutModel>
    {
    }
}
