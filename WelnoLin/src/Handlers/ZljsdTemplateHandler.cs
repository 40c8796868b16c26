using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 租赁结算单
    /// </summary>
    [PrintTemplate("zljsd")]
    class ZljsdTemplateHandler : BasePrintTemplateHandler<LeaseChargeModel>
    {
    }
}
