using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 内部调拨单
    /// </summary>
    [PrintTemplate("nbdbd")]
    class NbdbTemplateHandler : BasePrintTemplateHandler<InnerAllocationModel>
    {
    }
}
