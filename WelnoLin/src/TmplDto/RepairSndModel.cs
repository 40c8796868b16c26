using System;

namespace WelnoLin.TmplDto
{
    /// <summary>
    /// 服务 送修发货
    /// </summary>
    public class RepairSndModel
    {
        /// <summary>
        /// 送修发货Id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 发货日期
        /// </summary>
        public DateTime SndDate { get; set; }

        /// <summary>
        /// 对方收货人
        /// </summary>
        public string RcvLinkMan { get; set; }

        /// <summary>
        /// 地址
        /// </summary>
        public string Adr { get; set; }

        /// <summary>
        /// 运输方式
        /// </summary>
        public int SndStyleId { get; set; }

        /// <summary>
        /// 物流单号
        /// </summary>
        public string PostNo { get; set; }

        /// <summary>
        /// 邮资
        /// </summary>
        public decimal Postage { get; set; }
    }
}
