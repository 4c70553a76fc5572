// Stand-in for DevExpress WinForms (XtraBars): BarManager bars as ToolStrips, PopupMenus as ContextMenuStrips, shortcuts from the form.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }

    public class ItemClickEventArgs : EventArgs
    {
        /// <summary>
        /// The item is ignored here, so these args carry no Item, unlike DevExpress, whose
        /// ItemClickEventArgs exposes the clicked item.
        /// </summary>
        public ItemClickEventArgs(BarItem item) { }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarShortcut
    {
        public BarShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    /// <summary>A command shown by every link to it (ToolStrip buttons, menu items); property changes update them all.</summary>
    public abstract class BarItem : Component
    {
        private string caption = "";
        private bool enabled = true;
        private BarItemVisibility visibility = BarItemVisibility.Always;
        private BarItemLinkAlignment alignment;
        private Image glyph;
        private readonly List<ToolStripItem> views = new List<ToolStripItem>();

        public string Name { get; set; }
        public int Id { get; set; }
        public BarItemLinkAlignment Alignment { get { return alignment; } set { alignment = value; UpdateViews(); } }
        public BarShortcut ItemShortcut { get; set; }
        public string Caption { get { return caption; } set { caption = value ?? ""; UpdateViews(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; UpdateViews(); } }
        public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; UpdateViews(); } }
        public Image Glyph { get { return glyph; } set { glyph = value; UpdateViews(); } }
        public event ItemClickEventHandler ItemClick;

        public void PerformClick() { ItemClick?.Invoke(this, new ItemClickEventArgs(this)); }

        internal ToolStripItem CreateView(bool inMenu)
        {
            ToolStripItem view = CreateViewCore(inMenu);
            views.Add(view);
            UpdateView(view);
            return view;
        }

        protected virtual ToolStripItem CreateViewCore(bool inMenu)
        {
            ToolStripItem view = inMenu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();
            view.Click += (s, e) => PerformClick();
            return view;
        }

        protected virtual void UpdateView(ToolStripItem view)
        {
            view.Text = caption;
            view.Alignment = alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
            view.Enabled = enabled;
            view.Available = visibility != BarItemVisibility.Never && visibility != BarItemVisibility.OnlyInCustomizing;
            view.Image = glyph;
        }

        protected void UpdateViews() { foreach (var v in views) { UpdateView(v); v.Owner?.PerformLayout(); } }
    }

    public class BarButtonItem : BarItem
    {
        public BarButtonStyle ButtonStyle { get; set; }
        public bool ActAsDropDown { get; set; }
        public PopupMenu DropDownControl { get; set; }

        protected override ToolStripItem CreateViewCore(bool inMenu)
        {
            if (DropDownControl == null) return base.CreateViewCore(inMenu);
            if (inMenu)
            {
                var sub = new ToolStripMenuItem();
                foreach (var link in DropDownControl.LinksPersistInfo) sub.DropDownItems.Add(link.Item.CreateView(true));
                return sub;
            }
            var button = new ToolStripDropDownButton { DropDown = DropDownControl.Menu };
            if (!ActAsDropDown) button.Click += (s, e) => PerformClick();
            return button;
        }
    }

    public class BarLargeButtonItem : BarButtonItem
    {
        private Image largeGlyph;
        public Image LargeGlyph { get { return largeGlyph; } set { largeGlyph = value; UpdateViews(); } }

        protected override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            if (view is ToolStripMenuItem) return;
            if (largeGlyph != null) view.Image = largeGlyph;
            view.ImageScaling = ToolStripItemImageScaling.None;
            view.TextImageRelation = TextImageRelation.ImageAboveText;
        }
    }

    public class BarStaticItem : BarItem
    {
        /// <summary>
        /// Border, TextAlignment and PaintStyle are stored but never applied to the ToolStripLabel,
        /// whereas DevExpress draws the static item with them.
        /// </summary>
        public BorderStyles Border { get; set; }
        public StringAlignment TextAlignment { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }

        protected override ToolStripItem CreateViewCore(bool inMenu)
        {
            var label = new ToolStripLabel();
            label.Click += (s, e) => PerformClick();
            return label;
        }
    }

    /// <summary>The place of an item on a bar or popup menu, in order of addition.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public class LinkPersistInfoCollection : Collection<LinkPersistInfo>
    {
        public void AddRange(LinkPersistInfo[] links) { foreach (var l in links) Add(l); }
    }

    public class BarItemCollection : Collection<BarItem>
    {
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
    }

    public class BarCollection : Collection<Bar>
    {
        public void AddRange(Bar[] bars) { foreach (var b in bars) Add(b); }
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; }
        public bool DrawDragBorder { get; set; }
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
    }

    /// <summary>A toolbar; its BarManager renders it as a ToolStrip in the dock control of its DockStyle.</summary>
    public class Bar : Component
    {
        public string BarName { get; set; }
        public string Text { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        public LinkPersistInfoCollection LinksPersistInfo { get; } = new LinkPersistInfoCollection();
        public BarOptions OptionsBar { get; } = new BarOptions();
        internal ToolStrip Strip { get; set; }
    }

    public class BarDockControl : Panel
    {
    }

    public class StandaloneBarDockControl : BarDockControl
    {
    }

    /// <summary>Holds the bars and items of a form (or user control): builds the ToolStrips on EndInit and raises ItemClick for item shortcuts pressed on the form.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        private Control form;
        public BarManager(IContainer container) { container?.Add(this); }
        public BarCollection Bars { get; } = new BarCollection();
        public BarItemCollection Items { get; } = new BarItemCollection();
        public Collection<BarDockControl> DockControls { get; } = new Collection<BarDockControl>();
        public Bar MainMenu { get; set; }
        public int MaxItemId { get; set; }
        public Control Form
        {
            get { return form; }
            set
            {
                form = value;
                if (form is Form f)
                {
                    f.KeyPreview = true;
                    f.KeyDown += OnFormKeyDown;
                }
            }
        }

        /// <summary>
        /// BeginInit does nothing here, and EndInit builds each bar's ToolStrip only once: links
        /// added to a bar afterwards are never shown.
        /// </summary>
        public void BeginInit() { }

        public void EndInit()
        {
            foreach (Bar bar in Bars)
            {
                if (bar.Strip != null) continue;
                var strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top, Text = bar.Text };
                if (bar.OptionsBar.MultiLine) strip.LayoutStyle = ToolStripLayoutStyle.Flow;
                foreach (var link in bar.LinksPersistInfo) strip.Items.Add(link.Item.CreateView(false));
                bar.Strip = strip;
                // Bars docked Left, Right, None or Standalone all go to the top, unlike
                // DevExpress, which places each bar at its DockStyle.
                DockStyle side = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : DockStyle.Top;
                BarDockControl host = null;
                foreach (var d in DockControls) if (d.Dock == side) host = d;
                if (host != null)
                {
                    host.Controls.Add(strip);
                    host.Height = strip.PreferredSize.Height;
                    strip.SizeChanged += (s, e) => host.Height = strip.Height;
                }
                else form?.Controls.Add(strip);
            }
        }

        private void OnFormKeyDown(object sender, KeyEventArgs e)
        {
            foreach (BarItem item in Items)
            {
                if (item.ItemShortcut == null || item.ItemShortcut.Key != e.KeyData || !item.Enabled) continue;
                e.Handled = true;
                item.PerformClick();
                return;
            }
        }
    }

    /// <summary>A drop-down menu of bar items, shown by a drop-down bar button or a DropDownButton.</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        private ContextMenuStrip menu;
        public PopupMenu(IContainer container) { container?.Add(this); }
        public string Name { get; set; }
        public BarManager Manager { get; set; }
        public LinkPersistInfoCollection LinksPersistInfo { get; } = new LinkPersistInfoCollection();

        internal ContextMenuStrip Menu
        {
            get
            {
                if (menu == null)
                {
                    menu = new ContextMenuStrip();
                    // The menu is built on first use only, so links added to LinksPersistInfo
                    // after the first popup never appear, unlike DevExpress, where the popup shows
                    // its current links.
                    foreach (var link in LinksPersistInfo) menu.Items.Add(link.Item.CreateView(true));
                }
                return menu;
            }
        }

        public void ShowPopup(Point screenPoint) { Menu.Show(screenPoint); }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
