using FastReport;
using FastReport.Data;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace WelnoLin.Handlers
{
    /// <summary>
    /// Per-document-type hooks applied when data is loaded into a template.
    /// </summary>
    interface IPrintTemplateHandler
    {
        /// <summary>
        /// 获取处理的类型
        /// </summary>
        /// <returns></returns>
        Type GetProcessType();

        /// <summary>
        /// 数据处理前
        /// </summary>
        /// <param name="data"></param>
        void BeforeProcessData(IEnumerable data);

        /// <summary>
        /// 处理模板杂项数据
        /// </summary>
        /// <param name="report"></param>
        /// <param name="data"></param>
        void ProcessData(Report report, IEnumerable data);

        /// <summary>
        /// 数据处理后
        /// </summary>
        /// <param name="report"></param>
        /// <param name="data"></param>
        void AfterProcessData(Report report, IEnumerable data);
    }

    /// <summary>
    /// Returned for unknown type codes so that callers need no null check. It registers no data.
    /// </summary>
    class NullPrintTemplateHandler : IPrintTemplateHandler
    {
        public Type GetProcessType() => typeof(object);
        public void BeforeProcessData(IEnumerable data) { }
        public void ProcessData(Report report, IEnumerable data) { }
        public void AfterProcessData(Report report, IEnumerable data) { }
    }

    /// <summary>
    /// TModelType must have a parameterless constructor and is the type that GetProcessType
    /// reports.
    /// </summary>
    abstract class BasePrintTemplateHandler<TModelType> : IPrintTemplateHandler where TModelType : new()
    {
        public virtual Type GetProcessType() => typeof(TModelType);        

        public virtual void BeforeProcessData(IEnumerable data) { }

        /// <summary>
        /// The order matters. BeforeProcessData edits the records before they are registered, and
        /// AfterProcessData runs after the data source exists but before Refresh.
        /// </summary>
        public virtual void ProcessData(Report report, IEnumerable data)
        {
            BeforeProcessData(data);
            // Templates refer to the data by this name, and it must match the GetDataSource lookup
            // below.
            report.RegisterData(data, "模板数据源");

            // Enables the source and its top-level columns only; nested columns keep their own
            // state.
            if (report.GetDataSource("模板数据源") is BusinessObjectDataSource bs)
            {
                foreach (Column column in bs.Columns)
                {
                    column.Enabled = true;
                }

                bs.Enabled = true;
            }

            AfterProcessData(report, data);
            report.Refresh();
        }

        public virtual void AfterProcessData(Report report, IEnumerable data) { }
    }

    /// <summary>
    /// Tags a handler with its type code. Lookup ignores case, so "PZDPL" and "pzdpl" reach the
    /// same handler.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    class PrintTemplateAttribute : Attribute
    {
        public string Type;

        public PrintTemplateAttribute(string type)
        {
            Type = type;
        }
    }

    static class PrintTemplateHandlerCache
    {
        static readonly Dictionary<string, Func<IPrintTemplateHandler>> PrintTemplateHandlers;

        /// <summary>
        /// Runs once and scans this assembly for concrete handlers that carry the attribute and a
        /// public parameterless constructor. Anything else is skipped silently. If two handlers
        /// share a code, the last one found wins.
        /// </summary>
        static PrintTemplateHandlerCache()
        {
            PrintTemplateHandlers = new Dictionary<string, Func<IPrintTemplateHandler>>(StringComparer.OrdinalIgnoreCase);
            PrintTemplateHandlers.Clear();

            var types = Assembly.GetExecutingAssembly().GetTypes()
                .Where(p => p.IsClass && !p.IsAbstract && p.GetInterfaces().Contains(typeof(IPrintTemplateHandler)));
            foreach (var type in types)
            {
                var templateAttribute = type.GetCustomAttributes(typeof(PrintTemplateAttribute), false)
                    .OfType<PrintTemplateAttribute>().FirstOrDefault();
                if (templateAttribute != null)
                {
                    // The compiled constructor lambda gives every Get a fresh instance without
                    // reflection.
                    var ci = type.GetConstructor(Type.EmptyTypes);
                    if (ci != null)
                        PrintTemplateHandlers[templateAttribute.Type] = System.Linq.Expressions.Expression.Lambda<Func<IPrintTemplateHandler>>(
                            System.Linq.Expressions.Expression.New(ci)).Compile();
                }
            }
        }

        /// <summary>
        /// An unknown code shows an error box and returns the null handler. A null code makes
        /// TryGetValue throw.
        /// </summary>
        internal static IPrintTemplateHandler Get(string type)
        {
            if (!PrintTemplateHandlers.TryGetValue(type, out Func<IPrintTemplateHandler> func))
            {
                MessageUtil.ShowErrorMessageBox(null, "不存在指定的模板设计类型");

                return new NullPrintTemplateHandler();
            }

            return func();
        }
    }
}
