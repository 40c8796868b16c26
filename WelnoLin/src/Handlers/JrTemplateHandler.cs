using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 借入单
    /// </summary>
    [PrintTemplate("jrd")]
    class JrTemplateHandler : BasePrintTemplateHandler<BorrowModel>
    {
    }
}
