using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 销售单
    /// </summary>
    [PrintTemplate("xsd")]
    class XsTemplateHandler : BasePrintTemplateHandler<SellModel>
    {
    }
}
