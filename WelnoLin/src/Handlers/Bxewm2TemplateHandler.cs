using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 报修二维码标签2
    /// </summary>
    [PrintTemplate("bxewm2")]
    class Bxewm2TemplateHandler : BasePrintTemplateHandler<DeviceListModel>
    {
    }
}
