using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 变更租赁单
    /// </summary>
    [PrintTemplate("bgzld")]
    class BgzldTemplateHandler : BasePrintTemplateHandler<LeaseChangeModel>
    {
    }
}
