using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 拆组单
    /// </summary>
    [PrintTemplate("czd")]
    class CzTemplateHandler : BasePrintTemplateHandler<DisassemblingModel>
    {
    }
}
