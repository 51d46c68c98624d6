// Stands in for DevExpress (DevExpress.XtraBars.Ribbon): the project's own small replacement built on
// System.Windows.Forms, not the vendor's code. The ribbon is a Control docked at the top of its form: one tab per
// RibbonPage, and in it one captioned box per RibbonPageGroup holding the controls of the group's item links
// (buttons, labels, editors). RibbonPageGroup.Visible shows or hides the box and reads back what was set.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonControl : Control, ISupportInitialize
    {
        #region Atributos

        private readonly RibbonBarItems _items = new RibbonBarItems();
        private readonly RibbonPageCollection _pages;
        private readonly TabControl _tabs;
        private bool _initializing;
        private bool _dirty = true;

        #endregion

        public RibbonControl()
        {
            _pages = new RibbonPageCollection(this);
            _tabs = new TabControl();
            _tabs.Dock = DockStyle.Fill;
            Controls.Add(_tabs);
            Dock = DockStyle.Top;
            // The height stays at this fixed value whatever the pages hold, while the DevExpress
            // ribbon sizes itself to its pages, groups and style.
            Height = 146;
        }

        #region Propriedades

        public RibbonBarItems Items
        {
            get { return _items; }
        }

        public RibbonPageCollection Pages
        {
            get { return _pages; }
        }

        #endregion

        #region ISupportInitialize

        void ISupportInitialize.BeginInit()
        {
            _initializing = true;
        }

        void ISupportInitialize.EndInit()
        {
            _initializing = false;
            RequestRebuild();
        }

        #endregion

        #region Montagem

        internal void RequestRebuild()
        {
            _dirty = true;
            if (_initializing || !IsHandleCreated)
            {
                return;
            }
            BeginInvoke(new MethodInvoker(RebuildIfDirty));
        }

        internal void UpdatePageText(RibbonPage page)
        {
            foreach (TabPage tab in _tabs.TabPages)
            {
                if (ReferenceEquals(tab.Tag, page))
                {
                    tab.Text = page.Text;
                }
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            RebuildIfDirty();
        }

        private void RebuildIfDirty()
        {
            if (!_dirty || _initializing)
            {
                return;
            }
            _dirty = false;
            SuspendLayout();
            try
            {
                List<TabPage> old = new List<TabPage>();
                foreach (TabPage tab in _tabs.TabPages)
                {
                    old.Add(tab);
                }
                _tabs.TabPages.Clear();
                foreach (TabPage tab in old)
                {
                    tab.Dispose();
                }
                foreach (RibbonPage page in _pages.Items)
                {
                    TabPage tab = new TabPage(page.Text);
                    tab.Tag = page;
                    FlowLayoutPanel groups = new FlowLayoutPanel();
                    groups.Dock = DockStyle.Fill;
                    groups.WrapContents = false;
                    groups.AutoScroll = true;
                    foreach (RibbonPageGroup group in page.Groups.Items)
                    {
                        groups.Controls.Add(group.CreateBox());
                    }
                    tab.Controls.Add(groups);
                    _tabs.TabPages.Add(tab);
                }
            }
            finally
            {
                ResumeLayout(true);
            }
        }

        #endregion
    }

    public class RibbonPage : Component
    {
        private readonly RibbonPageGroupCollection _groups;
        private string _text = string.Empty;

        public RibbonPage()
        {
            _groups = new RibbonPageGroupCollection(this);
        }

        public string Text
        {
            get { return _text; }
            set
            {
                _text = value;
                if (Ribbon != null)
                {
                    Ribbon.UpdatePageText(this);
                }
            }
        }

        public RibbonPageGroupCollection Groups
        {
            get { return _groups; }
        }

        internal RibbonControl Ribbon { get; set; }
    }

    public class RibbonPageGroup : Component
    {
        #region Atributos

        private const int BoxHeight = 108;
        private const int CaptionHeight = 18;

        private readonly RibbonPageGroupItemLinkCollection _itemLinks;
        private string _text = string.Empty;
        private bool _visible = true;
        private GroupBox _box;

        #endregion

        public RibbonPageGroup()
        {
            _itemLinks = new RibbonPageGroupItemLinkCollection(this);
        }

        #region Propriedades

        public string Text
        {
            get { return _text; }
            set
            {
                _text = value;
                RunOnBox(box =>
                {
                    box.Text = value;
                    LayoutBox(box);
                });
            }
        }

        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                RunOnBox(box => box.Visible = value);
            }
        }

        public RibbonPageGroupItemLinkCollection ItemLinks
        {
            get { return _itemLinks; }
        }

        internal RibbonPage Page { get; set; }

        #endregion

        #region Métodos internos

        internal void OnStructureChanged()
        {
            if (Page != null && Page.Ribbon != null)
            {
                Page.Ribbon.RequestRebuild();
            }
        }

        internal GroupBox CreateBox()
        {
            GroupBox box = new GroupBox();
            box.Text = _text;
            box.Visible = _visible;
            box.Height = BoxHeight;
            box.Margin = new Padding(2, 0, 2, 0);
            foreach (BarItem item in _itemLinks.Items)
            {
                Control control = item.CreateLinkControl();
                if (control != null)
                {
                    box.Controls.Add(control);
                }
            }
            _box = box;
            LayoutBox(box);
            return box;
        }

        // Places the link controls of a group box in columns, top to bottom, and sizes the box to them.
        internal static void LayoutBox(Control box)
        {
            if (box == null)
            {
                return;
            }
            int x = 6;
            int y = CaptionHeight;
            int columnWidth = 0;
            foreach (Control control in box.Controls)
            {
                BarItem item = control.Tag as BarItem;
                if (item != null && item.Visibility != BarItemVisibility.Always)
                {
                    continue;
                }
                if (y > CaptionHeight && y + control.Height > BoxHeight - 4)
                {
                    x += columnWidth + 4;
                    y = CaptionHeight;
                    columnWidth = 0;
                }
                control.Location = new Point(x, y);
                y += control.Height + 2;
                columnWidth = Math.Max(columnWidth, control.Width);
            }
            box.Width = Math.Max(x + columnWidth + 6, BarItem.TextWidth(box.Text, box.Font) + 16);
        }

        #endregion

        private void RunOnBox(Action<GroupBox> action)
        {
            GroupBox box = _box;
            if (box == null || box.IsDisposed)
            {
                return;
            }
            if (box.IsHandleCreated && box.InvokeRequired)
            {
                box.BeginInvoke(new MethodInvoker(() => action(box)));
            }
            else
            {
                action(box);
            }
        }
    }

    // Declared only (field of the Central); not shown.
    public class RibbonMiniToolbar : Component
    {
    }

    public class RibbonBarItems
    {
        private readonly List<BarItem> _items = new List<BarItem>();

        /// <summary>
        /// The items are only kept in a list that nothing reads, unlike DevExpress, where this
        /// registers them with the ribbon; an item appears on screen only through a group's
        /// ItemLinks.
        /// </summary>
        public void AddRange(BarItem[] items)
        {
            _items.AddRange(items);
        }
    }

    public class RibbonPageCollection
    {
        private readonly List<RibbonPage> _pages = new List<RibbonPage>();
        private readonly RibbonControl _ribbon;

        internal RibbonPageCollection(RibbonControl ribbon)
        {
            _ribbon = ribbon;
        }

        public void AddRange(RibbonPage[] pages)
        {
            foreach (RibbonPage page in pages)
            {
                page.Ribbon = _ribbon;
                _pages.Add(page);
            }
            _ribbon.RequestRebuild();
        }

        internal List<RibbonPage> Items
        {
            get { return _pages; }
        }
    }

    public class RibbonPageGroupCollection
    {
        private readonly List<RibbonPageGroup> _groups = new List<RibbonPageGroup>();
        private readonly RibbonPage _page;

        internal RibbonPageGroupCollection(RibbonPage page)
        {
            _page = page;
        }

        public void AddRange(RibbonPageGroup[] groups)
        {
            foreach (RibbonPageGroup group in groups)
            {
                group.Page = _page;
                _groups.Add(group);
            }
            if (_page.Ribbon != null)
            {
                _page.Ribbon.RequestRebuild();
            }
        }

        internal List<RibbonPageGroup> Items
        {
            get { return _groups; }
        }
    }

    public class RibbonPageGroupItemLinkCollection
    {
        private readonly List<BarItem> _items = new List<BarItem>();
        private readonly RibbonPageGroup _group;

        internal RibbonPageGroupItemLinkCollection(RibbonPageGroup group)
        {
            _group = group;
        }

        /// <summary>
        /// Returns nothing in this stub, while DevExpress returns the BarItemLink it creates for
        /// the item.
        /// </summary>
        public void Add(BarItem item)
        {
            _items.Add(item);
            _group.OnStructureChanged();
        }

        internal List<BarItem> Items
        {
            get { return _items; }
        }
    }
}
