// Stands in for DevExpress (DevExpress.XtraGrid.Views.Grid.GridView): the project's own small replacement,
// not the vendor's code. The view holds the rows (its data source filtered by the columns' FilterInfo; a row handle
// is the index in that list), the focused and selected rows and the expanded master rows. An expanded master row
// owns a detail view: a clone of the level's pattern view (same Name, Columns and options, the pattern's event
// handlers too) whose DataSource is the child list, with ParentView / SourceRow / SourceRowHandle set.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Works as a lazily built row cache with detail views hung off it. Rows is filled on first use
    /// from the resolved data source, kept only where every column filter fits, and dropped by
    /// InvalidateRows. RefreshData, the filter-change path and ResetData then rebuild or discard
    /// the expanded details and pull the focus back into range. An expanded master row maps its
    /// handle to a detail clone whose column and option getters and event raisers read through
    /// _pattern. The view's own handlers fire after the pattern's. Each visible change goes back to
    /// the owning GridControl through LayoutChanged.
    /// </summary>
    public class GridView : BaseView
    {
        #region Tipos

        private sealed class DetailState
        {
            public int RelationIndex;
            public GridView View;
        }

        #endregion

        #region Atributos

        private readonly GridColumnCollection _columns;
        private readonly GridOptionsView _optionsView = new GridOptionsView();
        private readonly GridOptionsDetail _optionsDetail = new GridOptionsDetail();
        private readonly GridOptionsBehavior _optionsBehavior = new GridOptionsBehavior();
        private readonly Dictionary<int, DetailState> _details = new Dictionary<int, DetailState>();
        private readonly HashSet<int> _selectedRows = new HashSet<int>();
        private GridView _pattern;
        private object _detailDataSource;
        private List<object> _rows;
        private int _focusedRowHandle = InvalidRowHandle;
        private int _topRowIndex;

        private EventHandler _click;
        private FocusedRowChangedEventHandler _focusedRowChanged;
        private RowCellClickEventHandler _rowCellClick;
        private RowStyleEventHandler _rowStyle;
        private RowCellStyleEventHandler _rowCellStyle;
        private RowCellCustomDrawEventHandler _customDrawCell;
        private CustomMasterRowEventHandler _masterRowExpanded;
        private CustomMasterRowEventHandler _masterRowCollapsed;
        private RowEventHandler _groupRowExpanded;

        #endregion

        public GridView()
        {
            _columns = new GridColumnCollection(this);
        }

        #region Eventos

        public event EventHandler Click
        {
            add { _click += value; }
            remove { _click -= value; }
        }

        public event FocusedRowChangedEventHandler FocusedRowChanged
        {
            add { _focusedRowChanged += value; }
            remove { _focusedRowChanged -= value; }
        }

        public event RowCellClickEventHandler RowCellClick
        {
            add { _rowCellClick += value; }
            remove { _rowCellClick -= value; }
        }

        public event RowStyleEventHandler RowStyle
        {
            add { _rowStyle += value; }
            remove { _rowStyle -= value; }
        }

        public event RowCellStyleEventHandler RowCellStyle
        {
            add { _rowCellStyle += value; }
            remove { _rowCellStyle -= value; }
        }

        public event RowCellCustomDrawEventHandler CustomDrawCell
        {
            add { _customDrawCell += value; }
            remove { _customDrawCell -= value; }
        }

        public event CustomMasterRowEventHandler MasterRowExpanded
        {
            add { _masterRowExpanded += value; }
            remove { _masterRowExpanded -= value; }
        }

        public event CustomMasterRowEventHandler MasterRowCollapsed
        {
            add { _masterRowCollapsed += value; }
            remove { _masterRowCollapsed -= value; }
        }

        // Kept for the designer wiring; rows are never grouped here, so it is never raised.
        public event RowEventHandler GroupRowExpanded
        {
            add { _groupRowExpanded += value; }
            remove { _groupRowExpanded -= value; }
        }

        #endregion

        #region Propriedades

        public GridColumnCollection Columns
        {
            get { return _pattern != null ? _pattern.Columns : _columns; }
        }

        public GridOptionsView OptionsView
        {
            get { return _pattern != null ? _pattern.OptionsView : _optionsView; }
        }

        public GridOptionsDetail OptionsDetail
        {
            get { return _pattern != null ? _pattern.OptionsDetail : _optionsDetail; }
        }

        public GridOptionsBehavior OptionsBehavior
        {
            get { return _pattern != null ? _pattern.OptionsBehavior : _optionsBehavior; }
        }

        public override object DataSource
        {
            get
            {
                if (ParentView != null)
                {
                    return _detailDataSource;
                }
                return IsMainView ? GridControl.DataSource : null;
            }
        }

        public int FocusedRowHandle
        {
            get { return _focusedRowHandle; }
            set
            {
                SetFocusedRowHandle(value);
            }
        }

        public int TopRowIndex
        {
            get { return IsMainView ? GridControl.GetTopRowIndex() : _topRowIndex; }
            set
            {
                _topRowIndex = value;
                if (IsMainView)
                {
                    GridControl.SetTopRowIndex(value);
                }
            }
        }

        public int RowCount
        {
            get { return Rows.Count; }
        }

        public int DataRowCount
        {
            get { return Rows.Count; }
        }

        internal bool IsMainView
        {
            get { return GridControl != null && ReferenceEquals(GridControl.MainView, this); }
        }

        internal GridView Pattern
        {
            get { return _pattern ?? this; }
        }

        internal List<object> Rows
        {
            get
            {
                if (_rows == null)
                {
                    _rows = LoadRows();
                }
                return _rows;
            }
        }

        #endregion

        #region Linhas e valores

        public override object GetRow(int rowHandle)
        {
            return IsValidRowHandle(rowHandle) ? Rows[rowHandle] : null;
        }

        public object GetFocusedRow()
        {
            return GetRow(_focusedRowHandle);
        }

        // The column is found by FieldName on the row, so a pattern view's column also works on its clones.
        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return column == null ? null : GetFieldValue(GetRow(rowHandle), column.FieldName);
        }

        public void RefreshData()
        {
            InvalidateRows();
            List<int> handles = new List<int>(_details.Keys);
            foreach (int handle in handles)
            {
                DetailState state = _details[handle];
                IList children = IsValidRowHandle(handle) ? GetChildList(handle, state.RelationIndex) : null;
                if (children == null)
                {
                    _details.Remove(handle);
                }
                else
                {
                    state.View.SourceRow = GetRow(handle);
                    state.View._detailDataSource = children;
                    state.View.RefreshData();
                }
            }
            ClampFocus();
            LayoutChanged();
        }

        internal bool IsValidRowHandle(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < Rows.Count;
        }

        internal static object GetFieldValue(object row, string fieldName)
        {
            if (row == null || string.IsNullOrEmpty(fieldName))
            {
                return null;
            }
            try
            {
                DataRowView rowView = row as DataRowView;
                if (rowView != null)
                {
                    return rowView.DataView.Table.Columns.Contains(fieldName) ? rowView[fieldName] : null;
                }
                PropertyDescriptor property = FindProperty(row, fieldName);
                return property == null ? null : property.GetValue(row);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("GridView: " + ex.Message);
                return null;
            }
        }

        private static PropertyDescriptor FindProperty(object row, string name)
        {
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(row);
            return properties.Find(name, false) ?? properties.Find(name, true);
        }

        private List<object> LoadRows()
        {
            List<object> rows = new List<object>();
            IList list = ResolveList(DataSource);
            if (list == null)
            {
                return rows;
            }
            CriteriaOperator filter = GetFilterCriteria();
            foreach (object row in list)
            {
                object current = row;
                if (ReferenceEquals(filter, null) || CriteriaEvaluator.Fit(filter, field => GetFieldValue(current, field)))
                {
                    rows.Add(row);
                }
            }
            return rows;
        }

        private CriteriaOperator GetFilterCriteria()
        {
            List<CriteriaOperator> operands = new List<CriteriaOperator>();
            foreach (GridColumn column in Columns.Items)
            {
                CriteriaOperator criteria = column.FilterInfo.FilterCriteria;
                if (!ReferenceEquals(criteria, null))
                {
                    operands.Add(criteria);
                }
            }
            if (operands.Count == 0)
            {
                return null;
            }
            return operands.Count == 1 ? operands[0] : new GroupOperator(GroupOperatorType.And, operands);
        }

        internal static IList ResolveList(object dataSource)
        {
            if (dataSource == null)
            {
                return null;
            }
            object list = System.Windows.Forms.ListBindingHelper.GetList(dataSource);
            if (list is IList)
            {
                return (IList)list;
            }
            IEnumerable enumerable = list as IEnumerable;
            if (enumerable != null && !(list is string))
            {
                ArrayList items = new ArrayList();
                foreach (object item in enumerable)
                {
                    items.Add(item);
                }
                return items;
            }
            return null;
        }

        internal void InvalidateRows()
        {
            _rows = null;
            foreach (DetailState state in _details.Values)
            {
                state.View.InvalidateRows();
            }
        }

        internal void OnColumnFilterChanged()
        {
            InvalidateRows();
            _details.Clear();
            ClampFocus();
            if (GridControl != null)
            {
                GridControl.OnDataChanged();
            }
        }

        // The grid's DataSource changed: details collapse, the focus goes to the first row.
        internal void ResetData()
        {
            InvalidateRows();
            _details.Clear();
            _selectedRows.Clear();
            int previous = _focusedRowHandle;
            _focusedRowHandle = Rows.Count > 0 ? 0 : InvalidRowHandle;
            if (previous != _focusedRowHandle)
            {
                RaiseFocusedRowChanged(previous);
            }
        }

        #endregion

        #region Colunas

        internal List<GridColumn> GetVisibleColumns()
        {
            EnsureColumns();
            List<GridColumn> visible = new List<GridColumn>();
            foreach (GridColumn column in Columns.Items)
            {
                if (column.Visible)
                {
                    visible.Add(column);
                }
            }
            List<GridColumn> order = Columns.Items;
            visible.Sort((a, b) =>
            {
                int ia = a.VisibleIndex < 0 ? int.MaxValue : a.VisibleIndex;
                int ib = b.VisibleIndex < 0 ? int.MaxValue : b.VisibleIndex;
                return ia != ib ? ia.CompareTo(ib) : order.IndexOf(a).CompareTo(order.IndexOf(b));
            });
            return visible;
        }

        // A view without columns shows the row's properties (list properties, the relations, excluded).
        private void EnsureColumns()
        {
            if (Columns.Count > 0 || Rows.Count == 0)
            {
                return;
            }
            object row = Rows[0];
            int index = 0;
            DataRowView rowView = row as DataRowView;
            if (rowView != null)
            {
                foreach (DataColumn dataColumn in rowView.DataView.Table.Columns)
                {
                    AddAutoColumn(dataColumn.ColumnName, index++);
                }
                return;
            }
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(row))
            {
                if (!typeof(IList).IsAssignableFrom(property.PropertyType))
                {
                    AddAutoColumn(property.Name, index++);
                }
            }
        }

        private void AddAutoColumn(string fieldName, int visibleIndex)
        {
            GridColumn column = new GridColumn();
            column.FieldName = fieldName;
            column.Name = "col" + fieldName;
            column.VisibleIndex = visibleIndex;
            Pattern.Columns.Add(column);
        }

        #endregion

        #region Mestre-detalhe

        internal GridLevelNode LevelNode
        {
            get { return GridControl == null ? null : GridControl.FindLevelNode(this); }
        }

        public int GetRelationCount(int rowHandle)
        {
            GridLevelNode node = LevelNode;
            return node == null || !IsValidRowHandle(rowHandle) ? 0 : node.Nodes.Count;
        }

        // The detail view of an expanded master row; null when the row is collapsed or shows another relation.
        public BaseView GetDetailView(int rowHandle, int relationIndex)
        {
            DetailState state;
            return _details.TryGetValue(rowHandle, out state) && state.RelationIndex == relationIndex ? state.View : null;
        }

        public void ExpandMasterRow(int rowHandle)
        {
            if (_details.ContainsKey(rowHandle) || GetRelationCount(rowHandle) == 0)
            {
                return;
            }
            IList children = GetChildList(rowHandle, 0);
            if (children == null || children.Count == 0)
            {
                return;
            }
            _details[rowHandle] = new DetailState { RelationIndex = 0, View = CreateDetailView(rowHandle, 0, children) };
            LayoutChanged();
            RaiseMasterRow(Combine(_pattern == null ? null : _pattern._masterRowExpanded, _masterRowExpanded), rowHandle);
        }

        public void CollapseMasterRow(int rowHandle)
        {
            if (!_details.Remove(rowHandle))
            {
                return;
            }
            LayoutChanged();
            RaiseMasterRow(Combine(_pattern == null ? null : _pattern._masterRowCollapsed, _masterRowCollapsed), rowHandle);
        }

        public bool IsMasterRowEmpty(int rowHandle)
        {
            return IsMasterRowEmptyEx(rowHandle, 0);
        }

        public bool IsMasterRowEmptyEx(int rowHandle, int relationIndex)
        {
            if (relationIndex < 0 || relationIndex >= GetRelationCount(rowHandle))
            {
                return true;
            }
            IList children = GetChildList(rowHandle, relationIndex);
            return children == null || children.Count == 0;
        }

        internal GridView GetExpandedDetail(int rowHandle)
        {
            DetailState state;
            return _details.TryGetValue(rowHandle, out state) ? state.View : null;
        }

        private IList GetChildList(int rowHandle, int relationIndex)
        {
            GridLevelNode node = LevelNode;
            object row = GetRow(rowHandle);
            if (node == null || row == null || relationIndex < 0 || relationIndex >= node.Nodes.Count)
            {
                return null;
            }
            string relation = node.Nodes[relationIndex].RelationName;
            DataRowView rowView = row as DataRowView;
            if (rowView != null)
            {
                return rowView.DataView.Table.ChildRelations.Contains(relation) ? rowView.CreateChildView(relation) : null;
            }
            return ResolveList(GetFieldValue(row, relation));
        }

        private GridView CreateDetailView(int rowHandle, int relationIndex, IList children)
        {
            GridLevelNode node = LevelNode.Nodes[relationIndex];
            GridView pattern = node.LevelTemplate as GridView;
            if (pattern == null)
            {
                if (node.AutoTemplate == null)
                {
                    node.AutoTemplate = new GridView();
                    node.AutoTemplate.Name = node.RelationName;
                }
                pattern = node.AutoTemplate;
            }
            GridView clone;
            try
            {
                clone = (GridView)Activator.CreateInstance(pattern.GetType());
            }
            catch (MissingMethodException)
            {
                clone = new GridView();
            }
            clone._pattern = pattern;
            clone.Name = pattern.Name;
            clone.GridControl = GridControl;
            clone.ParentView = this;
            clone.SourceRow = GetRow(rowHandle);
            clone.SourceRowHandle = rowHandle;
            clone._detailDataSource = children;
            clone._focusedRowHandle = children.Count > 0 ? 0 : InvalidRowHandle;
            return clone;
        }

        #endregion

        #region Foco e seleção

        internal void SetFocusedRowHandle(int rowHandle)
        {
            int count = Rows.Count;
            int handle = count == 0 || rowHandle < 0 ? InvalidRowHandle : Math.Min(rowHandle, count - 1);
            if (rowHandle == InvalidRowHandle)
            {
                handle = InvalidRowHandle;
            }
            if (handle == _focusedRowHandle)
            {
                return;
            }
            int previous = _focusedRowHandle;
            _focusedRowHandle = handle;
            if (GridControl != null)
            {
                GridControl.OnFocusedRowChanged(this);
            }
            RaiseFocusedRowChanged(previous);
        }

        private void ClampFocus()
        {
            int count = Rows.Count;
            if (count == 0)
            {
                _focusedRowHandle = InvalidRowHandle;
            }
            else if (_focusedRowHandle >= count || _focusedRowHandle < 0)
            {
                _focusedRowHandle = _focusedRowHandle >= count ? count - 1 : 0;
            }
        }

        public void SelectRow(int rowHandle)
        {
            if (IsValidRowHandle(rowHandle) && _selectedRows.Add(rowHandle))
            {
                LayoutChanged();
            }
        }

        public void ClearSelection()
        {
            if (_selectedRows.Count > 0)
            {
                _selectedRows.Clear();
                LayoutChanged();
            }
        }

        internal bool IsRowSelected(int rowHandle)
        {
            return _selectedRows.Contains(rowHandle);
        }

        public bool Focus()
        {
            if (GridControl == null)
            {
                return false;
            }
            GridControl.FocusedView = this;
            return GridControl.Focus();
        }

        #endregion

        #region Atualização e pintura

        public void LayoutChanged()
        {
            if (GridControl != null)
            {
                GridControl.OnLayoutChanged();
            }
        }

        /// <summary>
        /// Both arguments are ignored in this stub, which asks the whole grid to lay out again.
        /// DevExpress repaints only the given cell.
        /// </summary>
        public void RefreshRowCell(int rowHandle, GridColumn column)
        {
            LayoutChanged();
        }

        public void BeginUpdate()
        {
            if (GridControl != null)
            {
                GridControl.BeginUpdate();
            }
        }

        public void EndUpdate()
        {
            if (GridControl != null)
            {
                GridControl.EndUpdate();
            }
        }

        // pt is in GridControl client coordinates.
        public GridHitInfo CalcHitInfo(Point pt)
        {
            return GridControl == null ? new GridHitInfo(GridHitTest.None, InvalidRowHandle, null) : GridControl.CalcHitInfo(this, pt);
        }

        #endregion

        #region Disparo de eventos

        private static T Combine<T>(T patternHandlers, T ownHandlers) where T : Delegate
        {
            return (T)Delegate.Combine(patternHandlers, ownHandlers);
        }

        private void RaiseFocusedRowChanged(int previous)
        {
            FocusedRowChangedEventHandler handler = Combine(_pattern == null ? null : _pattern._focusedRowChanged, _focusedRowChanged);
            if (handler != null)
            {
                handler(this, new FocusedRowChangedEventArgs(previous, _focusedRowHandle));
            }
        }

        private void RaiseMasterRow(CustomMasterRowEventHandler handler, int rowHandle)
        {
            if (handler != null)
            {
                handler(this, new CustomMasterRowEventArgs(rowHandle, 0));
            }
        }

        internal void RaiseClick()
        {
            EventHandler handler = Combine(_pattern == null ? null : _pattern._click, _click);
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        internal void RaiseRowCellClick(RowCellClickEventArgs e)
        {
            RowCellClickEventHandler handler = Combine(_pattern == null ? null : _pattern._rowCellClick, _rowCellClick);
            if (handler != null)
            {
                handler(this, e);
            }
        }

        internal void RaiseRowStyle(RowStyleEventArgs e)
        {
            RowStyleEventHandler handler = Combine(_pattern == null ? null : _pattern._rowStyle, _rowStyle);
            if (handler != null)
            {
                handler(this, e);
            }
        }

        internal void RaiseRowCellStyle(RowCellStyleEventArgs e)
        {
            RowCellStyleEventHandler handler = Combine(_pattern == null ? null : _pattern._rowCellStyle, _rowCellStyle);
            if (handler != null)
            {
                handler(this, e);
            }
        }

        internal void RaiseCustomDrawCell(RowCellCustomDrawEventArgs e)
        {
            RowCellCustomDrawEventHandler handler = Combine(_pattern == null ? null : _pattern._customDrawCell, _customDrawCell);
            if (handler != null)
            {
                handler(this, e);
            }
        }

        #endregion
    }
}
