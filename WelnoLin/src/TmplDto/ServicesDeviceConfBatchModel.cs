using System.Collections.Generic;

namespace WelnoLin.TmplDto
{
    /// <summary>
    /// 服务 设备配置清单 批量操作模型
    /// </summary>
    public class ServicesDeviceConfBatchModel
    {
        //单据ID
        public int BillId { get; set; }

        //服务设备清单集合
        public IList<ServicesDeviceConfModel> ServicesDeviceConfs { get; set; }
    }
}
