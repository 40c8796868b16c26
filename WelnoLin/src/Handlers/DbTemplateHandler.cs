using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 调拨单
    /// </summary>
    [PrintTemplate("dbd")]
    class DbTemplateHandler : BasePrintTemplateHandler<AllocateModel>
    {
    }
}
