using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 转账单
    /// </summary>
    [PrintTemplate("zzd")]
    class ZzdTemplateHandler : BasePrintTemplateHandler<ZzdModel>
    {
    }
}
