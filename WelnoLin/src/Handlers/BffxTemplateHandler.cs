using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 报废返修单
    /// </summary>
    [PrintTemplate("bffxd")]
    class BffxTemplateHandler : BasePrintTemplateHandler<ScrapretrofitModel>
    {
    }
}
