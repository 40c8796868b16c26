using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using RailwaySharp.ErrorHandling;

namespace WelnoLin
{
    static class TemplateService
    {
        /// <summary>
        /// 单据类型 → 名称, one entry per PrintTemplate code of the handlers.
        /// </summary>
        internal static readonly Dictionary<string, string> TypeToNameMap = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "bffxd", "报废返修单" }, { "bgzld", "变更租赁单" }, { "bnjsd", "保内结算" }, { "bxd", "报销单" },
            { "bxewm", "报修二维码标签" }, { "bxewm2", "报修二维码标签2" }, { "cgd", "采购单" }, { "cgdd", "采购订单" },
            { "ckd", "出库单" }, { "ckewm", "序列号标签" }, { "czd", "拆组单" }, { "dbd", "调拨单" },
            { "fhd", "发货单" }, { "fkd", "付款单" }, { "fp", "SD发票" }, { "hdqs", "合单签收" },
            { "ht", "合同" }, { "hzzx", "保内回执" }, { "JSDPL", "结算单" }, { "jcd", "借出单" },
            { "jrd", "借入单" }, { "jsd", "成本结算" }, { "ltd", "领条单" }, { "nbdbd", "内部调拨单" },
            { "PZDPL", "派征单(批量)" }, { "pdd", "盘点单" }, { "pgd", "派工单" }, { "pjfc", "配件返厂" },
            { "psmx", "配送清单" }, { "pzd", "派征单" }, { "qjd", "缺件单" }, { "qtsr", "其它收入" },
            { "qtyf", "其它应付" }, { "qtys", "其它应收" }, { "qtzc", "其它支出" }, { "rkd", "入库单" },
            { "shd", "收货单" }, { "sjd", "售价结算" }, { "skd", "收款单" }, { "tjd", "调价单" },
            { "tm", "条码标签" }, { "tm4purchase", "采购条码标签" }, { "tm2", "条码2标签" }, { "xd", "维修单" },
            { "xlh", "序列号标签" }, { "xsd", "销售单" }, { "xsbjd", "销售报价单" }, { "xsdd", "销售订单" },
            { "ysyf", "预收预付" }, { "zld", "租赁单" }, { "zljsd", "租赁结算单" }, { "zljsd2", "租赁结算单2" },
            { "zzd", "转账单" },
        };

        /// <summary>
        /// Whether the text is base64, as templates saved by the designer are; frx text is not.
        /// </summary>
        internal static bool IsBase64(string text)
        {
            text = (text ?? "").Trim();
            return text.Length > 0 && text.Length % 4 == 0 && Regex.IsMatch(text, @"^[A-Za-z0-9+/]*={0,2}$");
        }

        /// <summary>
        /// 本地模板目录, created on first use.
        /// </summary>
        internal static string GetTemplateCacheDirectory()
        {
            var path = Path.Combine(VariableContext.RootPath, "templates");
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// 下载全部模板的压缩包到指定路径, then tells the outcome on the UI scheduler.
        /// </summary>
        internal static Task DownloadTemplate(string path, IWin32Window owner, TaskScheduler uiScheduler)
        {
            return DesignerDataLoader.DownloadTemplateArchiveAsync(path).ContinueWith(task =>
            {
                if (task.IsFaulted || task.IsCanceled || task.Result.Tag == ResultType.Bad)
                {
                    MessageUtil.ShowErrorMessageBox(owner, "下载模板发生错误");
                    return;
                }
                MessageUtil.ShowSuccessMessageBox(owner, "模板已下载");
            }, uiScheduler);
        }
    }
}
