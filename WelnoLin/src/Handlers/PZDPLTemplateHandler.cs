using WelnoLin.TmplDto;
using System.Collections;
using System.Collections.Generic;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// 派征单
    /// </summary>
    [PrintTemplate("PZDPL")]
    class PZDPLTemplateHandler : BasePrintTemplateHandler<BatchPrintPZDModel>
    {
        /// <summary>
        /// Gives each batch record with an empty 明细 one blank detail row, so the detail band still
        /// has a row for that record. 明细 must not be null here.
        /// </summary>
        public override void BeforeProcessData(IEnumerable data)
        {
            foreach (var d in data)
            {
                if (d is BatchPrintPZDModel model && model.明细.Count == 0)
                {
                    model.明细.Add(new BatchPrintPZDDetailModel());
                }
            }
        }
    }
}
