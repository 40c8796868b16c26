/*
 * Binds a receivable or payable style record from JSON with Newtonsoft.Json. QtysModel holds the
 * header amounts 应收应付总额, 已结算金额 and 未结算金额, a 明细 list of OtherRecDetailModel rows from "Details",
 * and a print count. Its 业务日期 is virtual and bound to "RecDate"; QtyfModel overrides it and
 * declares "DueDate" as its key. 客户类别 stores a parsed integer on write and returns a label on
 * read.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Windows.Forms;

namespace WelnoLin.TmplDto
{
    /// <summary>
    /// The three amounts are carried exactly as sent. Nothing here computes one of them from the
    /// others or checks that they agree.
    /// </summary>
    public class QtysModel : BaseModel
    {
        #region 主表字段
        /// <summary>
        /// Integer behind 客户类别. It is 0 until the setter runs, and 0 again after any failed parse.
        /// </summary>
        private Int32 _cusType = 0;

        /// <summary>制单人</summary>
        [JsonProperty("CreateMemberName")]
        public String 制单人 { get; set; }
        /// <summary>制单日期</summary>
        [JsonProperty("CreateTime")]
        public DateTime 制单日期 { get; set; }
        /// <summary>往来单位类别</summary>
        [JsonProperty("CusType")]
        public String 客户类别 {
            get
            {
                // Same mapping as QtsrModelBase.客户类别: the label depends on which CusType member
                // has the stored integer value.
                switch (_cusType)
                {
                    case (int)CusType.Customer:
                        return "客户";
                    case (int)CusType.Supplier:
                        return "厂商";
                    case (int)CusType.Branch:
                        return "网点";
                    case (int)CusType.Employee:
                        return "员工";
                    case (int)CusType.Shipper:
                        return "货运公司";
                }
                // Any value without a matching case, including a 0 left by a failed parse if no
                // CusType member equals 0, gives "".
                return "";
            }
            set
            {
                int temp = 0;
                // When parsing fails, temp becomes 0 and no exception escapes. For example, " 4 "
                // stores 4, while "4.0", "x" and null store 0.
                int.TryParse(value, out temp);                
                _cusType = temp;
            }
        }
        /// <summary>往来单位</summary>
        [JsonProperty("CustomerName")]
        public String 客户名称 { get; set; }
        /// <summary>客户编码</summary>
        [JsonProperty("CustomerNo")]
        public String 客户编号 { get; set; }
        /// <summary>业务日期</summary>
        [JsonProperty("RecDate")]
        public virtual DateTime 业务日期 { get; set; }
        /// <summary>经办人</summary>
        [JsonProperty("OperatorName")]
        public String 经办人 { get; set; }
        /// <summary>应付总额</summary>
        [JsonProperty("Amount")]
        public virtual decimal 应收应付总额 { get; set; }
        /// <summary>已支付</summary>
        [JsonProperty("HaveAmount")]
        public decimal 已结算金额 { get; set; }
        /// <summary>未支付</summary>
        [JsonProperty("NotChargeAmount")]
        public decimal 未结算金额 { get; set; }
        /// <summary>关联项目</summary>
        [JsonProperty("ProjectName")]
        public String 关联项目 { get; set; }
        /// <summary>关联单据</summary>
        [JsonProperty("OperationIds")]
        public String 关联业务 { get; set; }
        /// <summary>业务部门</summary>
        [JsonProperty("DepartmentName")]
        public String 业务部门 { get; set; }
        /// <summary>审核时间</summary>
        [JsonProperty("ChkDate")]
        public DateTime? 审核时间 { get; set; }
        /// <summary>审核人</summary>
        [JsonProperty("ChkOperatorName")]
        public String 审核人 { get; set; }
        /// <summary>备注</summary>
        [JsonProperty("Remark")]
        public String 备注 { get; set; }
        #endregion

        #region 业务会话：明细 - htmlEvent.qtys.details.format.temp
        /// <summary>明细</summary>
        [JsonProperty("Details")]
        public IList<OtherRecDetailModel> 明细 { get; set; }
        #endregion

        #region 业务会话：打印 - 打印次数
        /// <summary>打印次数</summary>
        [JsonProperty("PrintCount")]
        public int 打印次数 { get; set; }
        #endregion
    }

    /// <summary>
    /// 其他收入：明细 - htmlEvent.qtsrModel.details.format.temp
    /// </summary>
    public class OtherRecDetailModel
    {
        #region 业务会话：- htmlEvent.qtsrModel.details.format.temp
        /// <summary>收支项目名称</summary>
        [JsonProperty("ChargeItemName")]
        public string 收支项目 { get; set; }
        /// <summary>金额</summary>
        [JsonProperty("Money")]
        public decimal 金额 { get; set; }
        /// <summary>备注</summary>
        [JsonProperty("Remark")]
        public string 备注 { get; set; }
        #endregion
    }
}
