using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 借出单
    /// </summary>
    [PrintTemplate("jcd")]
    class JcTemplateHandler : BasePrintTemplateHandler<LendingReturnModel>
    {
    }
}
