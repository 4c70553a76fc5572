// Stand-in for DevExpress WinForms (XtraTab): a panel that shows one page at a time under a strip of header buttons.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : Panel
    {
        private bool pageVisible = true;
        internal XtraTabControl Owner { get; set; }
        public bool PageVisible { get { return pageVisible; } set { pageVisible = value; Owner?.UpdatePages(); } }
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Owner?.UpdatePages();
        }
    }

    public class XtraTabPageCollection : Collection<XtraTabPage>
    {
        private readonly XtraTabControl owner;
        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }
        public void AddRange(XtraTabPage[] pages) { foreach (var p in pages) Add(p); }
        protected override void InsertItem(int index, XtraTabPage page)
        {
            base.InsertItem(index, page);
            owner.Attach(page);
        }
        protected override void RemoveItem(int index)
        {
            owner.Detach(this[index]);
            base.RemoveItem(index);
        }
    }

    /// <summary>Pages fill the control and only SelectedTabPage is shown; ShowTabHeader False hides the header strip.</summary>
    public class XtraTabControl : Panel, ISupportInitialize
    {
        private readonly ToolStrip header = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top, RenderMode = ToolStripRenderMode.System };
        private XtraTabPage selected;
        private DefaultBoolean showTabHeader = DefaultBoolean.Default;

        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
            Controls.Add(header);
        }

        public XtraTabPageCollection TabPages { get; }
        /// <summary>
        /// BorderStyle and BorderStylePage are only stored here and change nothing that is drawn;
        /// DevExpress paints the control and page borders by them.
        /// </summary>
        public new BorderStyles BorderStyle { get; set; }
        public BorderStyles BorderStylePage { get; set; }

        public DefaultBoolean ShowTabHeader
        {
            get { return showTabHeader; }
            set { showTabHeader = value; header.Visible = value != DefaultBoolean.False; }
        }

        public XtraTabPage SelectedTabPage
        {
            get { return selected; }
            set
            {
                if (selected == value) return;
                selected = value;
                UpdatePages();
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        internal void Attach(XtraTabPage page)
        {
            page.Owner = this;
            page.Dock = DockStyle.Fill;
            page.Visible = false;
            Controls.Add(page);
            page.BringToFront();
            if (selected == null && page.PageVisible) selected = page;
            UpdatePages();
        }

        internal void Detach(XtraTabPage page)
        {
            page.Owner = null;
            Controls.Remove(page);
            if (selected == page) selected = null;
            UpdatePages();
        }

        internal void UpdatePages()
        {
            header.Items.Clear();
            foreach (var page in TabPages)
            {
                var p = page;
                var button = new ToolStripButton(p.Text) { Checked = p == selected, Available = p.PageVisible };
                button.Click += (s, e) => SelectedTabPage = p;
                header.Items.Add(button);
            }
            foreach (var page in TabPages) page.Visible = page == selected;
        }
    }
}
