using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 保内回执
    /// </summary>
    [PrintTemplate("hzzx")]
    class HzzxTemplateHandler : BasePrintTemplateHandler<HzzxModel>
    {
    }
}
