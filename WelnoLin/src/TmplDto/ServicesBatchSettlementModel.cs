using System.Collections.Generic;

namespace WelnoLin.TmplDto
{
    /// <summary>
    /// 批量结算模型
    /// </summary>
    public class ServicesBatchSettlementModel
    {
        /// <summary>
        /// 服务项目集合
        /// </summary>
        public IList<ServicesSettlementModel> ServicesSettlements { get; set; }
    }
}
