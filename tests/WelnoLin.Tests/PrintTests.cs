using FastReport.Preview;
using RailwaySharp.ErrorHandling;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using WelnoLin.Handlers;
using WelnoLin.Models;
using WelnoLin.TmplDto;
using Xunit;

namespace WelnoLin.Tests
{
    /// <summary>
    /// The start's team load, the print preview, direct printing and the per-type handlers,
    /// through the program's own classes against the replacement server.
    /// </summary>
    [Collection("server")]
    public class PrintTests
    {
        private readonly ServerFixture _server;

        public PrintTests(ServerFixture server)
        {
            _server = server;
            ServerFixture.WriteHostConfig(VariableContext.RootPath, server.Host);
            server.Login("demo-designer");
        }

        private static string PrintedFile => Path.Combine(Path.GetTempPath(), "printed", "默认打印机.txt");

        [Fact]
        public void StartLoadsTheTeamOfTheTokenAndRefusesAnUnknownToken()
        {
            Assert.Equal("示例科技有限公司", VariableContext.TeamInfo.Name);
            Assert.True(VariableContext.CanDesignTemplate);

            _server.Login("no-such-token");
            var result = DesignerDataLoader.LoadInitDataAsync().Result;
            Assert.Equal(ResultType.Bad, result.Tag);
            Assert.Null(VariableContext.TeamInfo);
        }

        private string Preview(string type, string condition, bool canDesign, Func<Form[], string> poll = null)
        {
            VariableContext.CanDesignTemplate = canDesign;
            VariableContext.PrintTemplates = DesignerDataLoader.LoadTemplateListAsync(type).Result.SucceededWith();
            return ServerFixture.RunUI(() => new frmPrintPreview(type, condition, VariableContext.PrintTemplates).ShowForm(), poll ?? (forms =>
            {
                var text = ServerFixture.PreviewText(forms);
                var toolbar = forms.OfType<frmPrintPreview>().SingleOrDefault()?.Controls.OfType<PreviewControl>().Single().ToolBar;
                return text == null ? null : string.Join(",", ((ToolStrip)toolbar).Items.Cast<ToolStripItem>().Select(p => p.Name)) + "\n" + text;
            }));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void PrintPreviewFillsTheNewestTemplateWithEveryBill(bool canDesign)
        {
            var shown = Preview("xsd", "XSD20261201001,XSD20261201002", canDesign);

            Assert.Contains("XSD20261201001", shown);
            Assert.Contains("XSD20261201002", shown);
            Assert.DoesNotContain("XSD20261202003", shown);
            Assert.Contains("单据编号", shown);
            Assert.DoesNotContain("简洁", shown);
            Assert.Contains("壹万贰仟叁佰肆拾伍元陆角柒分", shown);
            Assert.Contains("销售单", shown);
            var toolbar = shown.Split('\n')[0];
            Assert.DoesNotContain("btnOpen", toolbar);
            Assert.Contains("btnChooseTemplate", toolbar);
            Assert.Equal(canDesign, toolbar.Contains("btnDesign"));
        }

        [Theory]
        [InlineData("{\"BillId\":\"JSON001\",\"TeamName\":\"临时公司\",\"CustomerName\":\"临时客户\",\"Total\":88}")]
        [InlineData("%7B%22BillId%22%3A%22JSON001%22%2C%22TeamName%22%3A%22%E4%B8%B4%E6%97%B6%E5%85%AC%E5%8F%B8%22%2C%22CustomerName%22%3A%22%E4%B8%B4%E6%97%B6%E5%AE%A2%E6%88%B7%22%2C%22Total%22%3A88%7D")]
        public void ConditionThatIsAJsonObjectPrintsThatObject(string condition)
        {
            var shown = Preview("xsd", condition, true);

            Assert.Contains("JSON001", shown);
            Assert.Contains("临时客户", shown);
            Assert.Contains("捌拾捌元整", shown);
        }

        private int PrintDirect(string condition, bool directPrint, bool directPrintNoUi, DialogResult answer = DialogResult.OK)
        {
            ServerFixture.WriteHostConfig(VariableContext.RootPath, _server.Host, directPrint, directPrintNoUi);
            DesignerDataLoader.Init();
            File.Delete(PrintedFile);
            var asked = 0;
            Assert.NotNull(Preview("xsd", condition, true, forms =>
            {
                foreach (var dialog in forms.Where(p => p.GetType().Name == "PrinterSetupForm" && p.Visible && p.DialogResult == DialogResult.None))
                {
                    asked++;
                    dialog.DialogResult = answer;
                }
                return !forms.OfType<frmPrintPreview>().Any() && File.Exists(PrintedFile) == (answer == DialogResult.OK) ? "" : null;
            }));
            return asked;
        }

        [Fact]
        public void DirectPrintAsksForThePrinterOncePerTypeAndPrintDialogAsksEachTime()
        {
            var kept = Path.Combine(VariableContext.RootPath, "prtsettings", "xsd.yprt");
            File.Delete(kept);

            Assert.Equal(1, PrintDirect("XSD20261201001", false, true, DialogResult.Cancel));
            Assert.False(File.Exists(kept));
            Assert.Equal(1, PrintDirect("XSD20261201001", false, true));
            Assert.True(File.Exists(kept));
            Assert.Contains("XSD20261201001", File.ReadAllText(PrintedFile));
            Assert.Equal(0, PrintDirect("XSD20261201002", false, true));
            Assert.Contains("XSD20261201002", File.ReadAllText(PrintedFile));

            Assert.Equal(1, PrintDirect("XSD20261202003", true, false));
            Assert.Contains("壹仟零伍元叁角", File.ReadAllText(PrintedFile));
        }

        [Fact]
        public void PrintDialogModeEndsWhenATypeWithoutTemplatesIsNotToBeDesigned()
        {
            ServerFixture.WriteHostConfig(VariableContext.RootPath, _server.Host, true, false);
            DesignerDataLoader.Init();
            var declined = false;

            Assert.NotNull(ServerFixture.RunUI(() => new frmPrintPreview("hzzx", "HZZX20261201001", new List<PrintTemplateModel>()).ShowForm(), forms =>
            {
                foreach (var question in forms.Where(p => p.Text == "请确认" && p.Visible))
                {
                    declined = true;
                    question.DialogResult = DialogResult.No;
                }
                return declined && forms.All(p => !p.Visible) ? "" : null;
            }));
        }

        [Fact]
        public void APrintPreviewStartWhoseTemplatesFailToLoadTriesTheDefaultAndTheListAgain()
        {
            var requests = new ConcurrentQueue<string>();
            var host = ServerFixture.Serve(request => request.StartsWith("GET /team/") ? "{\"IsError\":false,\"Data\":{\"Name\":\"示例科技有限公司\"}}" : null, requests);

            using (var process = ServerFixture.Launch(ServerFixture.Install(host), "WelnoLin.exe", "--token demo-designer --type xsd --action printpreview"))
            {
                ServerFixture.WaitFor(() => requests.Count(p => p.StartsWith("GET /prttmpl/list")) == 2, 30);
                process.Kill();
            }

            Assert.Equal(new[] { "GET /team/yhl_client", "GET /prttmpl/list", "POST /prttmpl/restoredefault", "GET /prttmpl/list" },
                requests.Where(p => p.Contains("/team/") || p.Contains("/prttmpl/")).Select(p => p.Replace(" demo-designer", "")));
        }

        private static IList LoadPrintData(IPrintTemplateHandler handler, string type)
        {
            var task = (Task)typeof(DesignerDataLoader).GetMethod("LoadTemplatePrintDataAsync", BindingFlags.NonPublic | BindingFlags.Static)
                .MakeGenericMethod(handler.GetProcessType()).Invoke(null, new object[] { type, "" });
            var result = task.GetType().GetProperty("Result").GetValue(task);
            Assert.Equal(ResultType.Ok, (ResultType)result.GetType().GetProperty("Tag").GetValue(result));
            return (IList)result.GetType().GetProperty("Success").GetValue(result);
        }

        [Theory]
        [InlineData("xsd")]
        [InlineData("PZDPL")]
        [InlineData("ysyf")]
        [InlineData("dbd")]
        [InlineData("JSDPL")]
        [InlineData("hzzx")]
        public void EachTypesHandlerRegistersTheServersRecords(string type)
        {
            var handler = PrintTemplateHandlerCache.Get(type.ToUpper());
            var data = LoadPrintData(handler, type);
            var report = new FastReport.Report();

            handler.ProcessData(report, data);

            Assert.NotEmpty(data);
            var source = report.GetDataSource("模板数据源");
            Assert.True(source.Enabled);
            Assert.Contains(source.Columns, p => p.Name == "公司名称" && p.Enabled);
        }

        [Fact]
        public void PZDPLGivesABillWithoutDetailsOneBlankDetailRow()
        {
            var handler = PrintTemplateHandlerCache.Get("PZDPL");
            var data = LoadPrintData(handler, "PZDPL").Cast<BatchPrintPZDModel>().ToList();

            handler.ProcessData(new FastReport.Report(), data);

            Assert.Equal(new[] { 1, 1 }, data.Select(p => p.明细.Count));
            Assert.Null(data[1].明细[0].服务单号);
            Assert.Equal("FW20261201001", data[0].明细[0].服务单号);
        }
    }
}
