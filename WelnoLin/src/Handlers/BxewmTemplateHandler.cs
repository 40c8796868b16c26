using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 报修二维码标签
    /// </summary>
    [PrintTemplate("bxewm")]
    class BxewmTemplateHandler : BasePrintTemplateHandler<DeviceListModel>
    {
    }
}
