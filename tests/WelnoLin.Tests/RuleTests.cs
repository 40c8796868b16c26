using Newtonsoft.Json;
using System;
using System.Linq;
using System.Reflection;
using WelnoLin.Formatters;
using WelnoLin.Handlers;
using WelnoLin.Models;
using WelnoLin.TmplDto;
using Xunit;

namespace WelnoLin.Tests
{
    /// <summary>
    /// The rules the print jobs rest on.
    /// </summary>
    [Collection("server")]
    public class RuleTests
    {
        [Theory]
        [InlineData(0, "零元整")]
        [InlineData(1005.3, "壹仟零伍元叁角")]
        [InlineData(100010000, "壹亿零壹万元整")]
        [InlineData(10000100, "壹仟万零壹佰元整")]
        [InlineData(10.05, "壹拾元零伍分")]
        [InlineData(0.456, "肆角陆分")]
        [InlineData(-20, "负贰拾元整")]
        public void AmountInChineseCapitals(double amount, string expected)
        {
            Assert.Equal(expected, ChnCurrencyFormatter.金额转换大写((decimal)amount));
        }

        [Fact]
        public void AmountFunctionTakesWhatAReportHandsIt()
        {
            Assert.Equal("壹拾贰元伍角", ChnCurrencyFormatter.金额转换大写(new FastReport.Variant(12.5m)));
            Assert.Equal("壹拾贰元伍角", ChnCurrencyFormatter.金额转换大写("12.5"));
            Assert.Equal("", ChnCurrencyFormatter.金额转换大写("不是金额"));
        }

        [Fact]
        public void ImageForScriptsHasTheColourOfItsCornerMadeTransparent()
        {
            using (var source = new System.Drawing.Bitmap(2, 1))
            using (var stream = new System.IO.MemoryStream())
            {
                source.SetPixel(0, 0, System.Drawing.Color.White);
                source.SetPixel(1, 0, System.Drawing.Color.Red);
                source.Save(stream, System.Drawing.Imaging.ImageFormat.Png);

                var image = (System.Drawing.Bitmap)ImageHelper.获取图片并背景透明("data:image/png;base64," + Convert.ToBase64String(stream.ToArray()));

                Assert.Equal(0, image.GetPixel(0, 0).A);
                Assert.Equal(System.Drawing.Color.Red.ToArgb(), image.GetPixel(1, 0).ToArgb());
                Assert.Null(ImageHelper.获取图片并背景透明("data:image/png;base64"));
            }
        }

        [Fact]
        public void DatesAreEpochMillisecondsAndNothingElse()
        {
            var converter = new JsonDateTimeConverter();
            var model = JsonConvert.DeserializeObject<PrintTemplateModel>("{\"CreateTime\":1764547200000}", converter);

            Assert.Equal(new DateTime(2025, 12, 1, 0, 0, 0, DateTimeKind.Utc), model.CreateTime);
            Assert.Contains("\"CreateTime\":1764547200000", JsonConvert.SerializeObject(model, converter));
            Assert.ThrowsAny<Exception>(() => JsonConvert.DeserializeObject<PrintTemplateModel>("{\"CreateTime\":\"2025-12-01\"}", converter));
        }

        [Theory]
        [InlineData("1", "客户")]
        [InlineData("2", "厂商")]
        [InlineData("3", "网点")]
        [InlineData("4", "员工")]
        [InlineData("5", "货运公司")]
        [InlineData("9", "")]
        [InlineData("x", "")]
        public void CustomerTypeCodesPrintAsLabels(string code, string label)
        {
            Assert.Equal(label, JsonConvert.DeserializeObject<QtsrModel>($"{{\"CusType\":\"{code}\"}}").客户类别);
        }

        [Fact]
        public void OnlyImageAttachmentsReachTheReport()
        {
            var model = JsonConvert.DeserializeObject<ServicesListModel>(
                "{\"TakeStepsAttachs\":[{\"FilePath\":\"http://files/a.JPG\"},{\"FilePath\":\"http://files/b.pdf\"},{\"FilePath\":\"http://files/c.png\"}]}");

            Assert.Equal(new[] { "http://files/a.JPG", "http://files/c.png" }, model.处理措施附件.Select(p => p.网址));
        }

        [Fact]
        public void FieldsReadTheKeysTheServerSendsAndAnAbsentConfigPrintsEmpty()
        {
            Assert.Equal("021-55550001", JsonConvert.DeserializeObject<RcvSndModel>("{\"SenderTel\":\"021-55550001\"}").发货电话);
            Assert.Equal("", JsonConvert.DeserializeObject<BorrowDetailModel>("{\"DeviceConfig\":\"null\"}").借入机器配置);
            Assert.Equal("名称：内存，参数：8G，备注：", JsonConvert.DeserializeObject<BorrowDetailModel>("{\"DeviceConfig\":\"[{\\\"Name\\\":\\\"内存\\\",\\\"Parameter\\\":\\\"8G\\\"}]\"}").借入机器配置);
        }

        [Fact]
        public void EveryTypeCodeHasANameAndAnUnknownCodeHasNone()
        {
            var codes = typeof(IPrintTemplateHandler).Assembly.GetTypes()
                .Select(p => p.GetCustomAttribute<PrintTemplateAttribute>()).Where(p => p != null).Select(p => p.Type).ToList();
            Assert.All(codes, p => Assert.True(TemplateService.TypeToNameMap.ContainsKey(p), p));

            VariableContext.CommandLineOptions = new CommandLineOptions { Type = "XSD" };
            Assert.Equal("销售单", CurrentPrintTypeGetter.当前打印类型名称());
            VariableContext.CommandLineOptions = new CommandLineOptions { Type = "nope" };
            Assert.Equal("", CurrentPrintTypeGetter.当前打印类型名称());
        }

        [Fact]
        public void QueryParametersAreEncodedAndAppended()
        {
            var uri = new Uri("http://127.0.0.1/prttmpl/printdata").AddParameter("type", "xsd").AddParameter("ConditionStringData", "A 1,单据").AddParameter("x", null);

            Assert.Equal("?type=xsd&ConditionStringData=A%201%2C%E5%8D%95%E6%8D%AE&x=", uri.Query);
        }
    }
}
