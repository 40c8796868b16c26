using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 缺件单
    /// </summary>
    [PrintTemplate("qjd")]
    class QjTemplateHandler : BasePrintTemplateHandler<LackModel>
    {        
    }
}
