using WelnoLin.TmplDto;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 合同
    /// </summary>
    [PrintTemplate("ht")]
    class HtTemplateHandler : BasePrintTemplateHandler<MaintenanceContractPrintModel>
    {
    }
}
