namespace WelnoLin.TmplDto
{
    /// <summary>
    /// 退换机设备配置清单
    /// </summary>
    public class ServicesDeviceConfModel
    {

        //Id
        public int Id { get; set; }
        //名称
        public string Name { get; set; }
        //单据ID
        public int BillId { get; set; }
        //参数
        /// <summary>
        /// 参数
        /// </summary>
        public string Parameter { get; set; }
        //序列号
        /// <summary>
        /// 序列号
        /// </summary>
        public string SN { get; set; }
        //保修期限
        /// <summary>
        /// 保修期限
        /// </summary>
        public string MaintenancePeriod { get; set; }
        //购买日期
        /// <summary>
        /// 购买日期
        /// </summary>
        public string BuyDate { get; set; }

        //保修截止
        public string MaintenanceEnd { get; set; }

        //备注
        public string Remark { get; set; }

        //系统要求
        /// <summary>
        /// 系统要求
        /// </summary>
        public string SysRequirements { get; set; }
    }
}
