using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 租赁单
    /// </summary>
    [PrintTemplate("zld")]
    class ZlTemplateHandler : BasePrintTemplateHandler<LeaseModel>
    {
    }
}
