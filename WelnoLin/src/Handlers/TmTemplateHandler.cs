using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 条码标签
    /// </summary>
    [PrintTemplate("tm")]
    class TmTemplateHandler : BasePrintTemplateHandler<GoodsListModel>
    {
        
    }

    /// <summary>
    /// 采购条码标签
    /// </summary>
    [PrintTemplate("tm4purchase")]
    class Tm4PurchaseTemplateHandler : BasePrintTemplateHandler<GoodsListModel>
    {

    }
}
