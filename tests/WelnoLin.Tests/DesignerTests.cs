using Ionic.Zip;
using RailwaySharp.ErrorHandling;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace WelnoLin.Tests
{
    /// <summary>
    /// What the designer's Save, Save As, 恢复默认模板 and 下载模板 do on the server, through
    /// DesignerDataLoader as frmDesigner calls it.
    /// </summary>
    [Collection("server")]
    public class DesignerTests
    {
        public DesignerTests(ServerFixture server)
        {
            ServerFixture.WriteHostConfig(VariableContext.RootPath, server.Host);
            server.Login("demo-designer", "xsd", null, "design");
        }

        private static string Base64(string text) => Convert.ToBase64String(Encoding.UTF8.GetBytes(text));

        [Fact]
        public void DesignerRegistersTheDataOfAConditionThatIsAJsonObject()
        {
            var templates = DesignerDataLoader.LoadTemplateListAsync("xsd").Result.SucceededWith();

            var columns = ServerFixture.RunUI(() => new frmDesigner("xsd", "{\"BillId\":\"JSON001\"}", templates).Show(), forms =>
            {
                var tree = forms.OfType<frmDesigner>().SingleOrDefault()?.Controls.OfType<FastReport.Design.StandardDesigner.DesignerControl>().Single().Controls.OfType<TreeView>().Single();
                return tree?.Nodes.Count > 0 ? tree.Nodes[0].Nodes.Cast<TreeNode>().Select(p => p.Text).ToList() : null;
            });

            Assert.Contains("单据编号", columns);
        }

        [Fact]
        public void SaveAsAddsATemplateThatSaveReplacesAndAnEmptyNameIsRefused()
        {
            var added = DesignerDataLoader.SaveTemplateAsync(0, "另存的模板", "ysyf", Base64("[模板数据源.单据编号]")).Result.SucceededWith();
            var saved = DesignerDataLoader.SaveTemplateAsync(added.Id, "改名的模板", "ysyf", Base64("改过 [模板数据源.单据编号]")).Result.SucceededWith();
            var refused = DesignerDataLoader.SaveTemplateAsync(added.Id, "", "ysyf", Base64("")).Result;

            Assert.Equal(added.Id, saved.Id);
            var newest = DesignerDataLoader.LoadTemplateListAsync("ysyf").Result.SucceededWith().First();
            Assert.Equal(added.Id, newest.Id);
            Assert.Equal("改名的模板", newest.Name);
            Assert.Equal(Base64("改过 [模板数据源.单据编号]"), DesignerDataLoader.LoadTemplateAsync(added.Id).Result.SucceededWith());
            Assert.Equal(ResultType.Bad, refused.Tag);
            Assert.Equal("模板名称不能为空", refused.FailedWith().Single());
        }

        [Theory]
        [InlineData("dbd", "调拨单(默认)")]
        [InlineData("JSDPL", "单据编号")]
        public void RestoreDefaultStoresTheTypesDefaultTemplate(string type, string expected)
        {
            var restored = DesignerDataLoader.RestoreDefaultTemplateAsync(type).Result.SucceededWith();

            Assert.Equal(type, restored.Type);
            var content = Encoding.UTF8.GetString(Convert.FromBase64String(DesignerDataLoader.LoadTemplateAsync(restored.Id).Result.SucceededWith()));
            Assert.Contains(expected, content);
            Assert.Contains(DesignerDataLoader.LoadTemplateListAsync(type).Result.SucceededWith(), p => p.Id == restored.Id);
        }

        [Fact]
        public void DownloadSavesAZipHoldingEveryTemplate()
        {
            var path = Path.Combine(ServerFixture.NewFolder(), "模板.zip");

            DesignerDataLoader.DownloadTemplateArchiveAsync(path).Wait();

            var templates = DesignerDataLoader.LoadTemplateListAsync().Result.SucceededWith();
            using (var zip = ZipFile.Read(path))
            {
                Assert.Equal(templates.Count, zip.Entries.Count);
                Assert.All(zip.Entries, p => Assert.EndsWith(".yhl", p.FileName));
                using (var reader = new StreamReader(zip.Entries.First().OpenReader()))
                {
                    Assert.True(TemplateService.IsBase64(reader.ReadToEnd()));
                }
            }
        }

        [Fact]
        public void ALocalFileIsBase64AsSaveWritesItOrPlainFrxText()
        {
            Assert.True(TemplateService.IsBase64(Base64("<Report/>") + "\r\n"));
            Assert.False(TemplateService.IsBase64("<?xml version=\"1.0\"?><Report ScriptLanguage=\"CSharp\"/>"));
            Assert.False(TemplateService.IsBase64(""));
        }
    }
}
