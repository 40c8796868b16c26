using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 销售订单
    /// </summary>
    [PrintTemplate("xsdd")]
    class XsddTemplateHandler : BasePrintTemplateHandler<SellPlanModel>
    {
    }
}
