using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 采购订单
    /// </summary>
    [PrintTemplate("cgdd")]
    class CgddTemplateHandler : BasePrintTemplateHandler<PurchasePlanModel>
    {
    }
}
