/*
 * Defines the JSON-bound record shape that QtsrModel and QtzcModel share. QtsrModelBase holds the
 * common header fields, a print count and a 明细 list of ChargeItems rows read from "ChargeItems".
 * QtsrModel adds its own total, charge mode and account keys, and QtzcModel derives from the same
 * base with a different total key. The only logic is 客户类别: writing it parses the incoming text
 * into _cusType, and reading it maps that integer back to a label.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.UI.WebControls;
using System.Windows.Forms;

namespace WelnoLin.TmplDto
{
    /// <summary>
    /// Every member declared here is inherited by both QtsrModel and QtzcModel, so renaming a
    /// property or changing its JSON key affects both documents.
    /// </summary>
    public class QtsrModelBase : BaseModel
    {
        #region 主表字段
        /// <summary>
        /// Integer behind 客户类别. It starts at 0, and the setter puts it back to 0 whenever the
        /// incoming text does not parse.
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
                // Compares against the integer values of the five CusType members, so the printed
                // label follows that enum's numbering rather than any order in this switch.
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
                // Reached for any stored number that matches none of the five cases, including 0
                // from a failed parse if no CusType member equals 0.
                return "";
            }
            set
            {
                int temp = 0;
                // On failure TryParse sets temp to 0 instead of throwing. Null, "", "abc" and a
                // decimal such as "1.5" all store 0, while " 3 " parses as 3 because surrounding
                // whitespace is allowed.
                int.TryParse(value, out temp);
                _cusType = temp;
            }
        }
        /// <summary>往来单位</summary>
        [JsonProperty("CustomerName")]
        public String 往来单位 { get; set; }
        /// <summary>客户编码</summary>
        [JsonProperty("CustomerNo")]
        public String 客户编号 { get; set; }
        /// <summary>单据状态</summary>
        [JsonProperty("CurStatusName")]
        public String 当前状态 { get; set; }
        /// <summary>开票日期</summary>
        [JsonProperty("InvoiceDate")]
        public DateTime? 开票日期 { get; set; }
        /// <summary>开票金额</summary>
        [JsonProperty("InvoiceAmount")]
        public decimal? 开票金额 { get; set; }
        /// <summary>发票类别</summary>
        [JsonProperty("InvoiceClassName")]
        public String 发票类别 { get; set; }
        /// <summary>发票号码</summary>
        [JsonProperty("InvoiceNo")]
        public String 发票号码 { get; set; }
        /// <summary>凭证号</summary>
        [JsonProperty("VoucherNo")]
        public String 凭证号码 { get; set; }
        /// <summary>业务日期</summary>
        [JsonProperty("IncomeExpensesDate")]
        public virtual DateTime 业务日期 { get; set; }
        /// <summary>经办人</summary>
        [JsonProperty("OperatorName")]
        public String 经办人 { get; set; }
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
        /// <summary>摘要</summary>
        [JsonProperty("Summary")]
        public String 摘要 { get; set; }
        #endregion

        #region 业务会话：打印 - 打印次数
        /// <summary>打印次数</summary>
        [JsonProperty("PrintCount")]
        public int 打印次数 { get; set; }
        #endregion

        #region 业务会话：明细 - htmlEvent.qtsrPledge.details.format.temp
        /// <summary>明细</summary>
        [JsonProperty("ChargeItems")]
        public IList<ChargeItems> 明细 { get; set; }
        #endregion
    }

    /// <summary>
    /// One charge row of the 明细 list. Money binds to a non-nullable decimal, so a row without that
    /// key reads 0.
    /// </summary>
    public class ChargeItems
    {
        /// <summary>收支项目</summary>
        [JsonProperty("ChargeItemName")]
        public string 收支项目 { get; set; }
        /// <summary>金额</summary>
        [JsonProperty("Money")]
        public decimal 金额 { get; set; }
        /// <summary>备注</summary>
        [JsonProperty("Remark")]
        public string 备注 { get; set; }
    }

    /// <summary>
    /// 其他收入：- [htmlEvent.qtsrModel.format.temp]
    /// </summary>
    public class QtsrModel : QtsrModelBase
    {
        #region 业务会话：主表 - [htmlEvent.qtsrModel.format.temp]
        /// <summary>总金额</summary>
        [JsonProperty("RealRecMoney")]
        public decimal 总金额 { get; set; }
        /// <summary>收款类型</summary>
        [JsonProperty("ChargeModeName")]
        public string 收款方式 { get; set; }
        /// <summary>收款账户名称</summary>
        [JsonProperty("AccountName")]
        public string 收款账户 { get; set; }
        #endregion
    }
}
