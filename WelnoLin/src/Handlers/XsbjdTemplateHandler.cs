using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 销售报价单
    /// </summary>
    [PrintTemplate("xsbjd")]
    class XsbjdTemplateHandler : BasePrintTemplateHandler<SellQuotationModel>
    {
    }
}
