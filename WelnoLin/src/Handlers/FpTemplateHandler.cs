using WelnoLin.Formatters;
using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// SD发票
    /// </summary>
    [PrintTemplate("fp")]
    class FpTemplateHandler : BasePrintTemplateHandler<InvoiceModel>
    {
    }
}
