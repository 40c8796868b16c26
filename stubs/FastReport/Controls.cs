// Stand-in for the FastReport .NET designer, preview and toolbar controls: plain Windows Forms
// controls with only the members that the programs call.
using FastReport.DevComponents.DotNetBar;
using FastReport.Utils;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace FastReport.DevComponents.DotNetBar
{
    public enum eMenuVisibility
    {
        VisibleAlways,
        VisibleIfRecentlyUsed
    }

    /// <summary>
    /// A menu or toolbar button.
    /// </summary>
    public class ButtonItem : ToolStripMenuItem
    {
        public ButtonItem()
        {
            SubItems = new SubItemsCollection(DropDownItems);
        }

        public eMenuVisibility MenuVisibility { get; set; }

        public SubItemsCollection SubItems { get; }
    }

    public class SubItemsCollection
    {
        readonly ToolStripItemCollection _items;

        internal SubItemsCollection(ToolStripItemCollection items)
        {
            _items = items;
        }

        public int Count => _items.Count;

        public void Add(ButtonItem item) => _items.Add(item);

        public void Insert(int index, ButtonItem item) => _items.Insert(index, item);

        public void Remove(string name) => _items.RemoveByKey(name);
    }

    /// <summary>
    /// A toolbar whose ItemClick passes the clicked ButtonItem as the sender.
    /// </summary>
    public class Bar : ToolStrip
    {
        public Bar()
        {
            Items = new SubItemsCollection(base.Items);
        }

        public new SubItemsCollection Items { get; }

        public event EventHandler ItemClick;

        protected override void OnItemClicked(ToolStripItemClickedEventArgs e)
        {
            base.OnItemClicked(e);
            ItemClick?.Invoke(e.ClickedItem, EventArgs.Empty);
        }
    }
}

namespace FastReport.Preview
{
    /// <summary>
    /// Shows the prepared report as text below a toolbar.
    /// </summary>
    public class PreviewControl : UserControl
    {
        readonly TextBox _pages = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, BackColor = Color.White };

        public PreviewControl()
        {
            ToolBar = new Bar { Dock = DockStyle.Top };
            ToolBar.Items.Add(new ButtonItem { Name = "btnOpen", Text = Res.Get("Open") });
            ToolBar.Items.Add(new ButtonItem { Name = "btnAbout", Text = Res.Get("About") });
            Controls.Add(_pages);
            Controls.Add(ToolBar);
        }

        public Bar ToolBar { get; }

        public Point PageOffset { get; set; }

        public string SaveInitialDirectory { get; set; }

        internal void ShowText(string text)
        {
            _pages.Text = text.Replace("\f", "");
        }
    }
}

namespace FastReport.Design
{
    /// <summary>
    /// A designer command; the File menu raises CustomAction.
    /// </summary>
    public class DesignerCommand
    {
        public event EventHandler CustomAction;

        internal void Invoke()
        {
            CustomAction?.Invoke(this, EventArgs.Empty);
        }
    }

    public class DesignerMenu : MenuStrip
    {
        public DesignerMenu()
        {
            var miFile = CreateMenuItem(Res.Get("File"), null);
            miFile.DropDownItems.AddRange(new ToolStripItem[] { miFileNew, miFileOpen, miFileSave, miFileSaveAs, miFileSelectLanguage });
            Items.Add(miFile);
            Items.Add(miHelp);
        }

        public ButtonItem miFileNew { get; } = CreateItem("New");
        public ButtonItem miFileOpen { get; } = CreateItem("Open", Keys.Control | Keys.O);
        public ButtonItem miFileSave { get; } = CreateItem("Save", Keys.Control | Keys.S);
        public ButtonItem miFileSaveAs { get; } = CreateItem("SaveAs");
        public ButtonItem miFileSelectLanguage { get; } = CreateItem("SelectLanguage");
        public ButtonItem miHelp { get; } = CreateItem("Help");

        static ButtonItem CreateItem(string name, Keys shortcut = Keys.None)
        {
            return new ButtonItem { Name = "mi" + name, Text = Res.Get(name), ShortcutKeys = shortcut };
        }

        public ButtonItem CreateMenuItem()
        {
            return new ButtonItem();
        }

        public ButtonItem CreateMenuItem(string text, EventHandler click)
        {
            var item = new ButtonItem { Text = text };
            if (click != null)
            {
                item.Click += click;
            }
            return item;
        }

        public void UpdateUIStyle()
        {
            PerformLayout();
        }
    }
}

namespace FastReport.Design.StandardDesigner
{
    /// <summary>
    /// Edits the report's template text beside a tree of its data sources and their columns.
    /// </summary>
    public class DesignerControl : UserControl, ISupportInitialize
    {
        readonly TextBox _text = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, AcceptsReturn = true, AcceptsTab = true };
        readonly TreeView _data = new TreeView { Dock = DockStyle.Right, Width = 260 };
        Report _report;
        bool _loading;

        public DesignerControl()
        {
            MainMenu.miFileOpen.Click += (s, e) => cmdOpen.Invoke();
            MainMenu.miFileSave.Click += (s, e) => Saved(cmdSave);
            MainMenu.miFileSaveAs.Click += (s, e) => Saved(cmdSaveAs);
            _text.TextChanged += (s, e) =>
            {
                if (_loading || _report == null)
                {
                    return;
                }
                _report.Text = _text.Text;
                MainMenu.miFileSave.Enabled = true;
            };
            Controls.Add(_text);
            Controls.Add(_data);
            Controls.Add(MainMenu);
            MainMenu.miFileSave.Enabled = false;
        }

        void Saved(DesignerCommand command)
        {
            command.Invoke();
            MainMenu.miFileSave.Enabled = false;
        }

        public DesignerMenu MainMenu { get; } = new DesignerMenu { Dock = DockStyle.Top };

        public DesignerCommand cmdOpen { get; } = new DesignerCommand();

        public DesignerCommand cmdSave { get; } = new DesignerCommand();

        public DesignerCommand cmdSaveAs { get; } = new DesignerCommand();

        public bool AskSave { get; set; }

        public string LayoutState { get; set; }

        public Report Report
        {
            get { return _report; }
            set
            {
                _report = value;
                RefreshLayout();
                MainMenu.miFileSave.Enabled = false;
            }
        }

        public void RefreshLayout()
        {
            _loading = true;
            _text.Text = _report?.Text ?? "";
            _loading = false;
            _data.Nodes.Clear();
            foreach (var source in _report?.DataSources ?? Enumerable.Empty<Data.BusinessObjectDataSource>())
            {
                var node = _data.Nodes.Add(source.Name);
                foreach (var column in source.Columns.Where(p => p.Enabled))
                {
                    node.Nodes.Add(column.Name);
                }
                node.Expand();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace FastReport.Forms
{
    /// <summary>
    /// Asks for one of the installed printers, or the default printer.
    /// </summary>
    public class PrinterSetupForm : Form
    {
        readonly ComboBox _printers = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };

        public PrinterSetupForm()
        {
            Text = Res.Get("Print");
            ClientSize = new Size(320, 90);
            StartPosition = FormStartPosition.CenterScreen;
            _printers.Items.Add(Res.Get("DefaultPrinter"));
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                _printers.Items.Add(printer);
            }
            _printers.SelectedIndex = 0;
            var ok = new Button { Text = Res.Get("Ok"), DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(ok);
            Controls.Add(_printers);
            Controls.Add(new Label { Text = Res.Get("Printer"), Dock = DockStyle.Top });
            AcceptButton = ok;
        }

        /// <summary>
        /// The chosen printer; null for the default printer.
        /// </summary>
        public string PrinterName => _printers.SelectedIndex > 0 ? (string)_printers.SelectedItem : null;
    }
}
