using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 收货单
    /// </summary>
    [PrintTemplate("shd")]
    class ShdTemplateHandler : BasePrintTemplateHandler<ReceivePrintModel>
    {
    }
}
