// Stand-in for the FastReport .NET report engine, which no package registry here serves. It keeps
// only the members that the programs call: a template is plain text in which [source.Field] and
// [Function(arg)] are filled once per registered row. A printer is a device, so printing writes
// the prepared text to a file named after the printer under the temp folder's printed/ folder.
using FastReport.Data;
using FastReport.Forms;
using FastReport.Preview;
using FastReport.Utils;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace FastReport
{
    public enum Language
    {
        CSharp,
        Vb
    }

    /// <summary>
    /// A value handed to a report function.
    /// </summary>
    public struct Variant
    {
        public Variant(object value)
        {
            Value = value;
        }

        public object Value { get; }
    }

    public class Report
    {
        static readonly Regex Expression = new Regex(@"\[(?<fn>[^\[\]()]+)\((?:\[(?<arg>[^\[\]()]+)\]|(?<lit>[^\[\]()]*))\)\]|\[(?<field>[^\[\]()]+)\]");

        readonly Dictionary<string, BusinessObjectDataSource> _dataSources = new Dictionary<string, BusinessObjectDataSource>();
        List<string> _preparedPages;

        public Language ScriptLanguage { get; set; }

        /// <summary>
        /// The template text.
        /// </summary>
        public string Text { get; set; } = "";

        public PreviewControl Preview { get; set; }

        internal IEnumerable<BusinessObjectDataSource> DataSources => _dataSources.Values;

        public void LoadFromString(string base64)
        {
            Text = Encoding.UTF8.GetString(Convert.FromBase64String(base64));
        }

        public string SaveToStringBase64()
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(Text ?? ""));
        }

        public void RegisterData(IEnumerable data, string name)
        {
            _dataSources[name] = new BusinessObjectDataSource(name, data);
        }

        public BusinessObjectDataSource GetDataSource(string name)
        {
            return _dataSources.TryGetValue(name, out var source) ? source : null;
        }

        public void Refresh()
        {
            if (_preparedPages != null)
            {
                ShowPrepared();
            }
        }

        /// <summary>
        /// Fills the template once per row of the registered data (once when none is registered).
        /// </summary>
        public void Prepare()
        {
            var source = _dataSources.Values.FirstOrDefault(p => p.Enabled);
            var rows = source == null ? new object[] { null } : source.Data.Cast<object>().ToArray();
            _preparedPages = rows.Select(row => Fill(Text ?? "", source, row)).ToList();
        }

        string Fill(string text, BusinessObjectDataSource source, object row)
        {
            return Expression.Replace(text, m =>
            {
                if (m.Groups["field"].Success)
                {
                    return Convert.ToString(Lookup(m.Groups["field"].Value, source, row));
                }
                var function = RegisteredObjects.FindFunction(m.Groups["fn"].Value.Trim())
                    ?? throw new InvalidOperationException($"未知的函数: {m.Groups["fn"].Value}");
                var args = function.GetParameters().Length == 0 ? new object[0]
                    : new[] { m.Groups["arg"].Success ? Lookup(m.Groups["arg"].Value, source, row) : m.Groups["lit"].Value };
                return Convert.ToString(function.Invoke(null, args));
            });
        }

        static object Lookup(string path, BusinessObjectDataSource source, object row)
        {
            var parts = path.Trim().Split('.');
            if (source == null || parts[0] != source.Name)
            {
                throw new InvalidOperationException($"未知的数据源: {parts[0]}");
            }
            object value = row;
            foreach (var part in parts.Skip(1))
            {
                var property = value?.GetType().GetProperties().FirstOrDefault(p => p.Name == part)
                    ?? throw new InvalidOperationException($"未知的数据列: {path}");
                value = property.GetValue(value);
            }
            return value;
        }

        internal string PreparedText => _preparedPages == null ? "" : string.Join("\r\n\f\r\n", _preparedPages);

        public void ShowPrepared()
        {
            Preview?.ShowText(PreparedText);
        }

        public bool ShowPrintDialog(out PrinterSettings settings)
        {
            settings = null;
            using (var dialog = new PrinterSetupForm())
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                settings = new PrinterSettings();
                if (dialog.PrinterName != null)
                {
                    settings.PrinterName = dialog.PrinterName;
                }
                return true;
            }
        }

        public void Print()
        {
            if (_preparedPages == null)
            {
                Prepare();
            }
            if (ShowPrintDialog(out var settings))
            {
                PrintPrepared(settings);
            }
        }

        /// <summary>
        /// Writes the prepared text to %TEMP%/printed/&lt;printer name&gt;.txt; the default
        /// printer, which has no name where none is installed, is written under its text.
        /// </summary>
        public void PrintPrepared(PrinterSettings settings)
        {
            if (settings == null)
            {
                return;
            }
            var folder = Path.Combine(Path.GetTempPath(), "printed");
            Directory.CreateDirectory(folder);
            var printer = string.IsNullOrEmpty(settings.PrinterName) ? Res.Get("DefaultPrinter") : settings.PrinterName;
            var name = string.Join("_", printer.Split(Path.GetInvalidFileNameChars()));
            File.AppendAllText(Path.Combine(folder, name + ".txt"), PreparedText + "\r\n", Encoding.UTF8);
        }
    }
}

namespace FastReport.Data
{
    public class Column
    {
        public string Name { get; set; }

        public bool Enabled { get; set; }
    }

    /// <summary>
    /// Registered rows with a column for each public readable property of the row type.
    /// </summary>
    public class BusinessObjectDataSource
    {
        internal BusinessObjectDataSource(string name, IEnumerable data)
        {
            Name = name;
            Data = data;
            var rowType = data.GetType().GetInterfaces().Concat(new[] { data.GetType() })
                .Where(p => p.IsGenericType && p.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                .Select(p => p.GetGenericArguments()[0]).FirstOrDefault() ?? typeof(object);
            Columns = rowType.GetProperties().Where(p => p.CanRead).Select(p => p.Name).Distinct()
                .Select(p => new Column { Name = p }).ToList();
        }

        public string Name { get; }

        public bool Enabled { get; set; }

        public List<Column> Columns { get; }

        internal IEnumerable Data { get; }
    }
}

namespace FastReport.Utils
{
    /// <summary>
    /// Texts of the stand-in's own windows, read from a locale file: &lt;Locale&gt; with one
    /// &lt;Text Name="..." Value="..."/&gt; each.
    /// </summary>
    public static class Res
    {
        static readonly Dictionary<string, string> Texts = new Dictionary<string, string>();

        public static void LoadLocale(Stream stream)
        {
            var doc = System.Xml.Linq.XDocument.Load(stream);
            foreach (var e in doc.Root.Elements("Text"))
            {
                Texts[(string)e.Attribute("Name")] = (string)e.Attribute("Value");
            }
        }

        internal static string Get(string name)
        {
            return Texts.TryGetValue(name, out var text) ? text : name;
        }
    }

    public static class RegisteredObjects
    {
        static readonly Dictionary<string, string> Categories = new Dictionary<string, string>();
        static readonly Dictionary<string, MethodInfo> Functions = new Dictionary<string, MethodInfo>();

        public static void AddFunctionCategory(string name, string text)
        {
            Categories[name] = text;
        }

        public static void AddFunction(MethodInfo method, string category)
        {
            if (method == null)
            {
                throw new ArgumentNullException(nameof(method));
            }
            Functions[method.Name] = method;
        }

        internal static MethodInfo FindFunction(string name)
        {
            return Functions.TryGetValue(name, out var method) ? method : null;
        }
    }
}
