// Stands in for DevExpress (DevExpress.XtraGrid.GridControl): the project's own small replacement, an owner-drawn
// WinForms Control, not the vendor's code. It shows MainView's rows in the view's visible columns; an expanded
// master row is followed by its detail view (a header line and the detail rows, indented), to any depth given by
// LevelTree. A click focuses the row in its (detail) view and raises that view's FocusedRowChanged, RowCellClick and
// Click; a click on [+]/[-] expands or collapses. RowStyle / RowCellStyle appearances are applied and CustomDrawCell
// is raised for every painted cell. Bound to a BindingSource, the focused row and BindingSource.Current follow each
// other.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Keeps a flat list of display rows, rebuilt on demand from MainView and the expanded details
    /// whenever a change marks the layout dirty. Painting, hit testing, scrolling and key moves all
    /// index into that list. BeginUpdate/EndUpdate hold back the repaint until the last EndUpdate.
    /// A guard flag stops the sync between the focused row and the BindingSource position from
    /// echoing back and forth.
    /// </summary>
    public class GridControl : Control, ISupportInitialize
    {
        #region Tipos

        private sealed class DisplayRow
        {
            public GridView View;
            public int RowHandle;
            public int Level;
            public bool IsHeader;
        }

        private struct HitResult
        {
            public DisplayRow Row;
            public GridColumn Column;
            public bool OnExpander;
            public bool OnMainHeader;
        }

        #endregion

        #region Atributos

        private const int RowHeight = 20;
        private const int HeaderHeight = 20;
        private const int LevelIndent = 20;
        private const int ExpanderWidth = 16;

        private static readonly Color FocusedRowColor = Color.FromArgb(205, 222, 245);
        private static readonly Color SelectedRowColor = Color.FromArgb(225, 235, 250);
        private static readonly Color DetailHeaderColor = Color.FromArgb(232, 236, 242);

        private readonly GridLevelTree _levelTree;
        private readonly ViewRepositoryCollection _viewCollection;
        private readonly RepositoryItemCollection _repositoryItems = new RepositoryItemCollection();
        private readonly VScrollBar _scrollBar;
        private readonly List<DisplayRow> _rows = new List<DisplayRow>();
        private object _dataSource;
        private IBindingList _hookedList;
        private BaseView _mainView;
        private GridView _focusedView;
        private bool _layoutDirty = true;
        private int _updateCount;
        private bool _syncingPosition;
        private GridView _pressedView;
        private int _pressedRowHandle;

        #endregion

        public GridControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            _levelTree = new GridLevelTree(this);
            _viewCollection = new ViewRepositoryCollection(this);
            _scrollBar = new VScrollBar();
            _scrollBar.Dock = DockStyle.Right;
            _scrollBar.Visible = false;
            _scrollBar.ValueChanged += (s, e) => Invalidate();
            Controls.Add(_scrollBar);
            Size = new Size(400, 200);
        }

        public event EventHandler DataSourceChanged;

        #region Propriedades

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                if (ReferenceEquals(_dataSource, value))
                {
                    OnDataChanged();
                    return;
                }
                UnhookDataSource();
                _dataSource = value;
                HookDataSource();
                GridView main = _mainView as GridView;
                _focusedView = main;
                if (main != null)
                {
                    main.ResetData();
                    SyncFocusFromBinding();
                }
                OnLayoutChanged();
                EventHandler handler = DataSourceChanged;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }

        public BaseView MainView
        {
            get { return _mainView; }
            set
            {
                _mainView = value;
                _focusedView = value as GridView;
                if (value != null)
                {
                    value.GridControl = this;
                    GridView main = value as GridView;
                    if (main != null)
                    {
                        main.ResetData();
                    }
                }
                OnLayoutChanged();
            }
        }

        public GridLevelTree LevelTree
        {
            get { return _levelTree; }
        }

        public ViewRepositoryCollection ViewCollection
        {
            get { return _viewCollection; }
        }

        /// <summary>
        /// This stub only stores repository items and never creates in-place editors from them,
        /// whereas DevExpress uses repository items as cell editors.
        /// </summary>
        public RepositoryItemCollection RepositoryItems
        {
            get { return _repositoryItems; }
        }

        // The controller whose GetActiveObjectInfo supplies the grid's tooltips; stored only (no tips are shown here).
        public Utils.ToolTipController ToolTipController { get; set; }

        internal GridView FocusedView
        {
            get { return _focusedView ?? _mainView as GridView; }
            set { _focusedView = value; }
        }

        private int ContentWidth
        {
            get { return ClientSize.Width - (_scrollBar.Visible ? _scrollBar.Width : 0); }
        }

        private int VisibleRowCount
        {
            get { return Math.Max(1, (ClientSize.Height - HeaderHeight) / RowHeight); }
        }

        #endregion

        #region Métodos públicos

        // The view whose row (or header line) is at pt, in client coordinates.
        public BaseView GetViewAt(Point pt)
        {
            HitResult hit = HitTest(pt);
            if (hit.OnMainHeader)
            {
                return _mainView;
            }
            return hit.Row == null ? null : hit.Row.View;
        }

        #endregion

        #region ISupportInitialize

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
            OnStructureChanged();
        }

        #endregion

        #region Métodos internos

        internal void OnStructureChanged()
        {
            OnLayoutChanged();
        }

        internal void OnDataChanged()
        {
            GridView main = _mainView as GridView;
            if (main != null)
            {
                main.RefreshData();
            }
            OnLayoutChanged();
        }

        internal void OnLayoutChanged()
        {
            _layoutDirty = true;
            if (_updateCount > 0)
            {
                return;
            }
            if (IsHandleCreated && InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(Invalidate));
            }
            else
            {
                Invalidate();
            }
        }

        internal void BeginUpdate()
        {
            _updateCount++;
        }

        internal void EndUpdate()
        {
            if (_updateCount > 0 && --_updateCount == 0)
            {
                OnLayoutChanged();
            }
        }

        internal void OnFocusedRowChanged(GridView view)
        {
            BindingSource bindingSource = _dataSource as BindingSource;
            if (ReferenceEquals(view, _mainView) && bindingSource != null && !_syncingPosition)
            {
                int index = bindingSource.IndexOf(view.GetFocusedRow());
                if (index >= 0 && index != bindingSource.Position)
                {
                    _syncingPosition = true;
                    try
                    {
                        bindingSource.Position = index;
                    }
                    finally
                    {
                        _syncingPosition = false;
                    }
                }
            }
            Invalidate();
        }

        internal GridLevelNode FindLevelNode(GridView view)
        {
            if (ReferenceEquals(view, _mainView))
            {
                return _levelTree;
            }
            return FindLevelNode(_levelTree, view.Pattern);
        }

        internal int GetTopRowIndex()
        {
            EnsureLayout();
            for (int i = Math.Min(_scrollBar.Value, _rows.Count - 1); i >= 0; i--)
            {
                if (ReferenceEquals(_rows[i].View, _mainView) && !_rows[i].IsHeader)
                {
                    return _rows[i].RowHandle;
                }
            }
            return 0;
        }

        internal void SetTopRowIndex(int rowHandle)
        {
            EnsureLayout();
            for (int i = 0; i < _rows.Count; i++)
            {
                if (ReferenceEquals(_rows[i].View, _mainView) && _rows[i].RowHandle == rowHandle)
                {
                    ScrollTo(i);
                    return;
                }
            }
        }

        internal GridHitInfo CalcHitInfo(GridView view, Point pt)
        {
            HitResult hit = HitTest(pt);
            if (hit.OnMainHeader && ReferenceEquals(view, _mainView))
            {
                return new GridHitInfo(GridHitTest.Column, BaseView.InvalidRowHandle, hit.Column);
            }
            if (hit.Row == null || !ReferenceEquals(hit.Row.View, view))
            {
                return new GridHitInfo(GridHitTest.None, BaseView.InvalidRowHandle, null);
            }
            if (hit.Row.IsHeader)
            {
                return new GridHitInfo(GridHitTest.Column, BaseView.InvalidRowHandle, hit.Column);
            }
            if (hit.OnExpander)
            {
                return new GridHitInfo(GridHitTest.MasterRowButton, hit.Row.RowHandle, null);
            }
            return new GridHitInfo(hit.Column != null ? GridHitTest.RowCell : GridHitTest.Row, hit.Row.RowHandle, hit.Column);
        }

        #endregion

        #region Fonte de dados

        private void HookDataSource()
        {
            _hookedList = _dataSource as IBindingList ?? ListBindingHelper.GetList(_dataSource) as IBindingList;
            if (_hookedList != null)
            {
                _hookedList.ListChanged += OnListChanged;
            }
            BindingSource bindingSource = _dataSource as BindingSource;
            if (bindingSource != null)
            {
                bindingSource.PositionChanged += OnBindingPositionChanged;
            }
        }

        private void UnhookDataSource()
        {
            if (_hookedList != null)
            {
                _hookedList.ListChanged -= OnListChanged;
                _hookedList = null;
            }
            BindingSource bindingSource = _dataSource as BindingSource;
            if (bindingSource != null)
            {
                bindingSource.PositionChanged -= OnBindingPositionChanged;
            }
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (IsHandleCreated && InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => OnListChanged(sender, e)));
                return;
            }
            OnDataChanged();
            SyncFocusFromBinding();
        }

        private void OnBindingPositionChanged(object sender, EventArgs e)
        {
            SyncFocusFromBinding();
        }

        private void SyncFocusFromBinding()
        {
            BindingSource bindingSource = _dataSource as BindingSource;
            GridView main = _mainView as GridView;
            if (bindingSource == null || main == null || _syncingPosition)
            {
                return;
            }
            object current = bindingSource.Position >= 0 && bindingSource.Position < bindingSource.Count ? bindingSource.Current : null;
            int handle = current == null ? -1 : main.Rows.IndexOf(current);
            if (handle < 0)
            {
                return;
            }
            _syncingPosition = true;
            try
            {
                main.SetFocusedRowHandle(handle);
            }
            finally
            {
                _syncingPosition = false;
            }
        }

        #endregion

        #region Disposição das linhas

        private static GridLevelNode FindLevelNode(GridLevelNode parent, GridView pattern)
        {
            for (int i = 0; i < parent.Nodes.Count; i++)
            {
                GridLevelNode node = parent.Nodes[i];
                if (ReferenceEquals(node.LevelTemplate, pattern) || ReferenceEquals(node.AutoTemplate, pattern))
                {
                    return node;
                }
                GridLevelNode found = FindLevelNode(node, pattern);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        private bool HasRelations(GridView view)
        {
            GridLevelNode node = FindLevelNode(view);
            return node != null && node.Nodes.Count > 0;
        }

        private void EnsureLayout()
        {
            if (!_layoutDirty)
            {
                return;
            }
            _layoutDirty = false;
            _rows.Clear();
            GridView main = _mainView as GridView;
            if (main != null)
            {
                AppendRows(main, 0);
            }
            UpdateScrollBar();
        }

        private void AppendRows(GridView view, int level)
        {
            int count = view.DataRowCount;
            for (int handle = 0; handle < count; handle++)
            {
                _rows.Add(new DisplayRow { View = view, RowHandle = handle, Level = level });
                GridView detail = view.GetExpandedDetail(handle);
                if (detail != null)
                {
                    _rows.Add(new DisplayRow { View = detail, RowHandle = BaseView.InvalidRowHandle, Level = level + 1, IsHeader = true });
                    AppendRows(detail, level + 1);
                }
            }
        }

        private void UpdateScrollBar()
        {
            int visible = VisibleRowCount;
            if (_rows.Count > visible)
            {
                _scrollBar.Maximum = _rows.Count - 1;
                _scrollBar.LargeChange = visible;
                _scrollBar.SmallChange = 1;
                _scrollBar.Visible = true;
                ScrollTo(_scrollBar.Value);
            }
            else
            {
                _scrollBar.Value = 0;
                _scrollBar.Visible = false;
            }
        }

        private void ScrollTo(int index)
        {
            int max = Math.Max(0, _rows.Count - VisibleRowCount);
            _scrollBar.Value = Math.Max(0, Math.Min(index, max));
        }

        private List<KeyValuePair<GridColumn, Rectangle>> CellBounds(GridView view, int level, int y, int height)
        {
            List<KeyValuePair<GridColumn, Rectangle>> cells = new List<KeyValuePair<GridColumn, Rectangle>>();
            List<GridColumn> columns = view.GetVisibleColumns();
            int x = level * LevelIndent + (HasRelations(view) ? ExpanderWidth : 0);
            int available = Math.Max(columns.Count * 24, ContentWidth - x);
            int total = 0;
            foreach (GridColumn column in columns)
            {
                total += Math.Max(10, column.Width);
            }
            int left = x;
            for (int i = 0; i < columns.Count; i++)
            {
                int width = i == columns.Count - 1 ? x + available - left : available * Math.Max(10, columns[i].Width) / total;
                cells.Add(new KeyValuePair<GridColumn, Rectangle>(columns[i], new Rectangle(left, y, width, height)));
                left += width;
            }
            return cells;
        }

        private HitResult HitTest(Point pt)
        {
            HitResult hit = new HitResult();
            if (pt.X < 0 || pt.X >= ContentWidth || pt.Y < 0 || pt.Y >= ClientSize.Height)
            {
                return hit;
            }
            EnsureLayout();
            if (pt.Y < HeaderHeight)
            {
                GridView main = _mainView as GridView;
                hit.OnMainHeader = main != null;
                if (main != null)
                {
                    FindCell(main, 0, 0, HeaderHeight, pt, ref hit);
                }
                return hit;
            }
            int index = _scrollBar.Value + (pt.Y - HeaderHeight) / RowHeight;
            if (index >= _rows.Count)
            {
                return hit;
            }
            DisplayRow row = _rows[index];
            hit.Row = row;
            int y = HeaderHeight + (index - _scrollBar.Value) * RowHeight;
            int expanderLeft = row.Level * LevelIndent;
            if (!row.IsHeader && HasRelations(row.View) && pt.X >= expanderLeft && pt.X < expanderLeft + ExpanderWidth)
            {
                hit.OnExpander = !row.View.IsMasterRowEmpty(row.RowHandle);
                return hit;
            }
            FindCell(row.View, row.Level, y, RowHeight, pt, ref hit);
            return hit;
        }

        private void FindCell(GridView view, int level, int y, int height, Point pt, ref HitResult hit)
        {
            foreach (KeyValuePair<GridColumn, Rectangle> cell in CellBounds(view, level, y, height))
            {
                if (cell.Value.Contains(pt))
                {
                    hit.Column = cell.Key;
                    return;
                }
            }
        }

        #endregion

        #region Pintura

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            GridView main = _mainView as GridView;
            if (main != null)
            {
                EnsureLayout();
                PaintHeader(g, main, 0, 0);
                int first = _scrollBar.Value;
                int last = Math.Min(_rows.Count, first + VisibleRowCount + 1);
                g.SetClip(new Rectangle(0, HeaderHeight, ContentWidth, Math.Max(0, ClientSize.Height - HeaderHeight)));
                for (int i = first; i < last; i++)
                {
                    int y = HeaderHeight + (i - first) * RowHeight;
                    if (_rows[i].IsHeader)
                    {
                        PaintHeader(g, _rows[i].View, _rows[i].Level, y);
                    }
                    else
                    {
                        PaintRow(g, _rows[i], y);
                    }
                }
                g.ResetClip();
            }
            ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            base.OnPaint(e);
        }

        private void PaintHeader(Graphics g, GridView view, int level, int y)
        {
            int left = level * LevelIndent;
            Rectangle bounds = new Rectangle(left, y, ContentWidth - left, HeaderHeight);
            using (Brush back = new SolidBrush(level == 0 ? SystemColors.Control : DetailHeaderColor))
            {
                g.FillRectangle(back, bounds);
            }
            using (Pen line = new Pen(SystemColors.ControlDark))
            using (StringFormat format = CellFormat())
            using (Brush text = new SolidBrush(SystemColors.ControlText))
            {
                foreach (KeyValuePair<GridColumn, Rectangle> cell in CellBounds(view, level, y, HeaderHeight))
                {
                    g.DrawString(cell.Key.Caption, Font, text, Inflate(cell.Value), format);
                    g.DrawLine(line, cell.Value.Right - 1, y, cell.Value.Right - 1, y + HeaderHeight - 1);
                }
                g.DrawLine(line, left, y + HeaderHeight - 1, bounds.Right, y + HeaderHeight - 1);
            }
        }

        private void PaintRow(Graphics g, DisplayRow row, int y)
        {
            GridView view = row.View;
            int handle = row.RowHandle;
            bool focused = ReferenceEquals(view, FocusedView) && handle == view.FocusedRowHandle;
            bool selected = view.IsRowSelected(handle);
            AppearanceObjectBox rowAppearance = new AppearanceObjectBox();
            view.RaiseRowStyle(new RowStyleEventArgs(handle, rowAppearance.Appearance));

            int left = row.Level * LevelIndent;
            Color back = focused ? FocusedRowColor : selected ? SelectedRowColor : rowAppearance.BackColorOr(BackColor);
            using (Brush brush = new SolidBrush(back))
            {
                g.FillRectangle(brush, left, y, ContentWidth - left, RowHeight);
            }

            Rectangle expander = Rectangle.Empty;
            if (HasRelations(view) && !view.IsMasterRowEmpty(handle))
            {
                expander = new Rectangle(left + 3, y + (RowHeight - 9) / 2, 9, 9);
                PaintExpander(g, expander, view.GetExpandedDetail(handle) != null);
            }

            using (Pen line = new Pen(Color.FromArgb(220, 220, 220)))
            using (StringFormat format = CellFormat())
            {
                foreach (KeyValuePair<GridColumn, Rectangle> cell in CellBounds(view, row.Level, y, RowHeight))
                {
                    PaintCell(g, view, handle, cell.Key, cell.Value, rowAppearance, focused || selected, expander, format);
                    g.DrawLine(line, cell.Value.Right - 1, y, cell.Value.Right - 1, y + RowHeight - 1);
                }
                g.DrawLine(line, left, y + RowHeight - 1, ContentWidth, y + RowHeight - 1);
            }
        }

        private void PaintCell(Graphics g, GridView view, int handle, GridColumn column, Rectangle bounds,
            AppearanceObjectBox rowAppearance, bool highlighted, Rectangle expander, StringFormat format)
        {
            AppearanceObjectBox appearance = rowAppearance.Clone();
            view.RaiseRowCellStyle(new RowCellStyleEventArgs(handle, column, appearance.Appearance));
            if (!highlighted && appearance.HasBackColor && appearance.Appearance.BackColor != rowAppearance.Appearance.BackColor)
            {
                using (Brush brush = new SolidBrush(appearance.Appearance.BackColor))
                {
                    g.FillRectangle(brush, bounds);
                }
            }

            object value = view.GetRowCellValue(handle, column);
            Image image = value as Image;
            RowCellCustomDrawEventArgs args = new RowCellCustomDrawEventArgs(g, bounds, column, handle,
                image != null ? string.Empty : FormatValue(value), appearance.Appearance, new GridCellInfo(expander));
            try
            {
                view.RaiseCustomDrawCell(args);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("CustomDrawCell: " + ex.Message);
            }
            if (args.Handled)
            {
                return;
            }
            if (image != null && string.IsNullOrEmpty(args.DisplayText))
            {
                int height = Math.Min(bounds.Height - 2, image.Height);
                int width = image.Height == 0 ? 0 : Math.Min(bounds.Width - 2, image.Width * height / image.Height);
                g.DrawImage(image, new Rectangle(bounds.X + 2, bounds.Y + (bounds.Height - height) / 2, width, height));
                return;
            }
            Font font = appearance.Appearance.Font ?? Font;
            using (Brush brush = new SolidBrush(appearance.HasForeColor ? appearance.Appearance.ForeColor : ForeColor))
            {
                g.DrawString(args.DisplayText ?? string.Empty, font, brush, Inflate(bounds), format);
            }
        }

        private static void PaintExpander(Graphics g, Rectangle box, bool expanded)
        {
            g.FillRectangle(Brushes.White, box);
            g.DrawRectangle(Pens.Gray, box);
            int middle = box.Y + box.Height / 2;
            g.DrawLine(Pens.Black, box.X + 2, middle, box.Right - 2, middle);
            if (!expanded)
            {
                int center = box.X + box.Width / 2;
                g.DrawLine(Pens.Black, center, box.Y + 2, center, box.Bottom - 2);
            }
        }

        private static StringFormat CellFormat()
        {
            StringFormat format = new StringFormat(StringFormatFlags.NoWrap);
            format.LineAlignment = StringAlignment.Center;
            format.Trimming = StringTrimming.EllipsisCharacter;
            return format;
        }

        private static Rectangle Inflate(Rectangle bounds)
        {
            return new Rectangle(bounds.X + 3, bounds.Y, Math.Max(0, bounds.Width - 6), bounds.Height);
        }

        /// <summary>
        /// Values get only their default format in the current culture here, while DevExpress
        /// applies the column's DisplayFormat.
        /// </summary>
        private static string FormatValue(object value)
        {
            if (value == null || value is DBNull)
            {
                return string.Empty;
            }
            IFormattable formattable = value as IFormattable;
            return formattable != null && !(value is Enum) ? formattable.ToString(null, CultureInfo.CurrentCulture) : value.ToString();
        }

        // Appearance set by RowStyle / RowCellStyle handlers; an empty or transparent colour means "not set".
        private sealed class AppearanceObjectBox
        {
            public readonly Utils.AppearanceObject Appearance = new Utils.AppearanceObject();

            public bool HasBackColor
            {
                get { return !Appearance.BackColor.IsEmpty && Appearance.BackColor.A > 0; }
            }

            public bool HasForeColor
            {
                get { return !Appearance.ForeColor.IsEmpty && Appearance.ForeColor.A > 0; }
            }

            public Color BackColorOr(Color fallback)
            {
                return HasBackColor ? Appearance.BackColor : fallback;
            }

            public AppearanceObjectBox Clone()
            {
                AppearanceObjectBox clone = new AppearanceObjectBox();
                clone.Appearance.BackColor = Appearance.BackColor;
                clone.Appearance.ForeColor = Appearance.ForeColor;
                clone.Appearance.Font = Appearance.Font;
                return clone;
            }
        }

        #endregion

        #region Mouse, teclado e rolagem

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            _pressedView = null;
            HitResult hit = HitTest(e.Location);
            // A click on a column header does nothing in this stub, unlike DevExpress, where a
            // header click sorts by that column by default.
            if (hit.Row == null || hit.Row.IsHeader)
            {
                return;
            }
            GridView view = hit.Row.View;
            int handle = hit.Row.RowHandle;
            if (hit.OnExpander)
            {
                if (view.GetExpandedDetail(handle) != null)
                {
                    view.CollapseMasterRow(handle);
                }
                else
                {
                    view.ExpandMasterRow(handle);
                }
                return;
            }
            FocusRow(view, handle);
            _pressedView = view;
            _pressedRowHandle = handle;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            GridView view = _pressedView;
            int handle = _pressedRowHandle;
            _pressedView = null;
            if (view == null)
            {
                return;
            }
            HitResult hit = HitTest(e.Location);
            if (hit.Row == null || !ReferenceEquals(hit.Row.View, view) || hit.Row.RowHandle != handle)
            {
                return;
            }
            if (hit.Column != null)
            {
                // The click count is fixed at 1 here even on a double-click, while DevExpress
                // reports the actual count in RowCellClick.
                view.RaiseRowCellClick(new RowCellClickEventArgs(new Utils.DXMouseEventArgs(e.Button, 1, e.X, e.Y, 0), handle, hit.Column));
            }
            view.RaiseClick();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (_scrollBar.Visible)
            {
                ScrollTo(_scrollBar.Value - Math.Sign(e.Delta) * 3);
            }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Up || keyData == Keys.Down || base.IsInputKey(keyData);
        }

        /// <summary>
        /// Only Up and Down move the focus in this stub; the DevExpress grid also navigates with
        /// PageUp, PageDown, Home, End and other keys.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down)
            {
                return;
            }
            EnsureLayout();
            GridView view = FocusedView;
            int current = view == null ? -1 : _rows.FindIndex(r => ReferenceEquals(r.View, view) && r.RowHandle == view.FocusedRowHandle);
            int step = e.KeyCode == Keys.Up ? -1 : 1;
            for (int i = current + step; i >= 0 && i < _rows.Count; i += step)
            {
                if (!_rows[i].IsHeader)
                {
                    FocusRow(_rows[i].View, _rows[i].RowHandle);
                    if (i < _scrollBar.Value || i >= _scrollBar.Value + VisibleRowCount)
                    {
                        ScrollTo(i < _scrollBar.Value ? i : i - VisibleRowCount + 1);
                    }
                    break;
                }
            }
            e.Handled = true;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (!_layoutDirty)
            {
                UpdateScrollBar();
            }
        }

        private void FocusRow(GridView view, int handle)
        {
            GridView previous = FocusedView;
            _focusedView = view;
            view.SetFocusedRowHandle(handle);
            if (!ReferenceEquals(previous, view))
            {
                Invalidate();
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                UnhookDataSource();
            }
            base.Dispose(disposing);
        }
    }
}
