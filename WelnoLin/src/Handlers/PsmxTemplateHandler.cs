using WelnoLin.Formatters;
using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 配送清单
    /// </summary>
    [PrintTemplate("psmx")]
    class PsmxTemplateHandler : BasePrintTemplateHandler<DeliveryDetailModel>
    {
    }
}
