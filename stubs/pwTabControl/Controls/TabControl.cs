// Stands in for pwTabControl (pwTabControl.Controls): the project's own small replacement built on
// System.Windows.Forms, not the vendor's code. The control draws a strip of tabs (one per TabPage.Title) and shows
// the selected page below it; pages are added, removed and selected through TabPages, SelectedTab, SelectedIndex or
// TabPage.Selected, and every change of the selected page raises SelectionChanged. Colours and flags are accepted
// and ignored.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace pwTabControl.Controls
{
    /// <summary>
    /// TabPageCollection keeps the page list and reports each add and remove to its TabControl,
    /// which makes the page a hidden child and decides which page to show. Select does the
    /// switching: it shows only the chosen page and repaints. A page or index set as selected
    /// before that page is in the list, or a page marked Selected while it has no parent, is
    /// remembered and selected once that page is added. Removing the selected page selects the page
    /// now at its index, or the last one. Painting and clicks share one tab layout measured from
    /// the titles.
    /// </summary>
    public class TabControl : Control
    {
        public enum HideTabsModes
        {
            ShowAlways
        }

        #region Atributos

        private const int StripHeight = 24;

        private readonly TabPageCollection _tabPages;
        private TabPage _selectedTab;
        private int _pendingIndex = -1;
        private TabPage _pendingTab;

        #endregion

        public TabControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.UserPaint, true);
            _tabPages = new TabPageCollection(this);
            Size = new Size(200, 100);
        }

        public event EventHandler SelectionChanged;

        #region Propriedades

        public TabPageCollection TabPages
        {
            get { return _tabPages; }
        }

        public TabPage SelectedTab
        {
            get { return _selectedTab; }
            set
            {
                if (value != null && !_tabPages.Contains(value))
                {
                    _pendingTab = value;
                    return;
                }
                Select(value);
            }
        }

        public int SelectedIndex
        {
            get { return _selectedTab == null ? -1 : _tabPages.IndexOf(_selectedTab); }
            set
            {
                if (value < 0 || value >= _tabPages.Count)
                {
                    _pendingIndex = value;
                    return;
                }
                Select(_tabPages[value]);
            }
        }

        public HideTabsModes HideTabsMode { get; set; }

        public Color ButtonActiveColor { get; set; }

        public Color ButtonInactiveColor { get; set; }

        public Color TextColor { get; set; }

        public Color TextInactiveColor { get; set; }

        public bool IDEPixelArea { get; set; }

        public bool PositionTop { get; set; }

        public bool ShrinkPagesToFit { get; set; }

        public override Rectangle DisplayRectangle
        {
            get { return new Rectangle(0, StripHeight, ClientSize.Width, Math.Max(0, ClientSize.Height - StripHeight)); }
        }

        #endregion

        #region Métodos internos

        internal void OnPageAdded(TabPage page)
        {
            page.Visible = false;
            Controls.Add(page);
            if (ReferenceEquals(page, _pendingTab) || (_pendingIndex >= 0 && _pendingIndex == _tabPages.IndexOf(page)) || page.SelectRequested)
            {
                _pendingTab = null;
                _pendingIndex = -1;
                page.SelectRequested = false;
                Select(page);
            }
            else if (_selectedTab == null)
            {
                Select(page);
            }
            Invalidate();
        }

        internal void OnPageRemoved(TabPage page, int index)
        {
            Controls.Remove(page);
            if (ReferenceEquals(page, _selectedTab))
            {
                _selectedTab = null;
                Select(_tabPages.Count == 0 ? null : _tabPages[Math.Min(index, _tabPages.Count - 1)]);
            }
            Invalidate();
        }

        internal void Select(TabPage page)
        {
            if (ReferenceEquals(page, _selectedTab))
            {
                return;
            }
            _selectedTab = page;
            foreach (TabPage tabPage in _tabPages.Items)
            {
                tabPage.Visible = ReferenceEquals(tabPage, page);
            }
            if (page != null)
            {
                page.BringToFront();
            }
            Invalidate();
            EventHandler handler = SelectionChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        #endregion

        #region Pintura e mouse

        private List<Rectangle> TabBounds(Graphics g)
        {
            List<Rectangle> bounds = new List<Rectangle>();
            int x = 2;
            foreach (TabPage page in _tabPages.Items)
            {
                int width = (int)g.MeasureString(page.Title ?? string.Empty, Font).Width + 20;
                bounds.Add(new Rectangle(x, 2, width, StripHeight - 2));
                x += width + 2;
            }
            return bounds;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            List<Rectangle> bounds = TabBounds(g);
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                for (int i = 0; i < bounds.Count; i++)
                {
                    TabPage page = _tabPages[i];
                    bool selected = ReferenceEquals(page, _selectedTab);
                    using (Brush back = new SolidBrush(selected ? SystemColors.Window : SystemColors.Control))
                    using (Brush text = new SolidBrush(ForeColor))
                    {
                        g.FillRectangle(back, bounds[i]);
                        g.DrawRectangle(SystemPens.ControlDark, bounds[i]);
                        g.DrawString(page.Title ?? string.Empty, Font, text, bounds[i], format);
                    }
                }
            }
            g.DrawLine(SystemPens.ControlDark, 0, StripHeight - 1, Width, StripHeight - 1);
            base.OnPaint(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            using (Graphics g = CreateGraphics())
            {
                List<Rectangle> bounds = TabBounds(g);
                for (int i = 0; i < bounds.Count; i++)
                {
                    if (bounds[i].Contains(e.Location))
                    {
                        Select(_tabPages[i]);
                        return;
                    }
                }
            }
        }

        #endregion
    }

    public class TabPage : Panel
    {
        private string _title = string.Empty;

        public string Title
        {
            get { return _title; }
            set
            {
                _title = value;
                if (Parent != null)
                {
                    Parent.Invalidate();
                }
            }
        }

        public bool Selected
        {
            get
            {
                TabControl owner = Parent as TabControl;
                return owner != null && ReferenceEquals(owner.SelectedTab, this);
            }
            set
            {
                TabControl owner = Parent as TabControl;
                if (owner == null)
                {
                    SelectRequested = value;
                }
                else if (value)
                {
                    owner.Select(this);
                }
            }
        }

        internal bool SelectRequested { get; set; }
    }

    public class TabPageCollection
    {
        private readonly List<TabPage> _pages = new List<TabPage>();
        private readonly TabControl _owner;

        internal TabPageCollection(TabControl owner)
        {
            _owner = owner;
        }

        internal int Count
        {
            get { return _pages.Count; }
        }

        internal TabPage this[int index]
        {
            get { return _pages[index]; }
        }

        public void Add(TabPage page)
        {
            if (_pages.Contains(page))
            {
                return;
            }
            _pages.Add(page);
            _owner.OnPageAdded(page);
        }

        public void AddRange(TabPage[] pages)
        {
            foreach (TabPage page in pages)
            {
                Add(page);
            }
        }

        public void Remove(TabPage page)
        {
            int index = _pages.IndexOf(page);
            if (index < 0)
            {
                return;
            }
            _pages.RemoveAt(index);
            _owner.OnPageRemoved(page, index);
        }

        public bool Contains(TabPage page)
        {
            return _pages.Contains(page);
        }

        internal int IndexOf(TabPage page)
        {
            return _pages.IndexOf(page);
        }

        internal List<TabPage> Items
        {
            get { return _pages; }
        }
    }
}
