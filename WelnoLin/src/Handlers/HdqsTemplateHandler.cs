using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 合单签收
    /// </summary>
    [PrintTemplate("hdqs")]
    class HdqsTemplateHandler : BasePrintTemplateHandler<DeliverySignModel>
    {
    }
}
