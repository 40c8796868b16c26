using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 采购单
    /// </summary>
    [PrintTemplate("cgd")]
    class CgTemplateHandler : BasePrintTemplateHandler<PurchaseModel>
    {
    }
}
