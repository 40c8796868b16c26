using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 序列号标签
    /// </summary>
    [PrintTemplate("xlh")]
    class XlhTemplateHandler : BasePrintTemplateHandler<DeviceListModel>
    {
    }
}
