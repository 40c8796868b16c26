using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 序列号标签
    /// </summary>
    [PrintTemplate("ckewm")]
    class CkewmTemplateHandler : BasePrintTemplateHandler<StockSnListModel>
    {
    }
}
