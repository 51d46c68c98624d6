// Stands in for DevExpress (DevExpress.XtraGrid.Columns): the project's own small replacement, not the vendor's code.
// A column shows the row value named by FieldName; Visible/VisibleIndex give the shown columns and their order;
// FilterInfo filters the view's rows with a criteria such as "[Nome] LIKE '%x%'".
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn : Component
    {
        #region Atributos

        private readonly OptionsColumn _optionsColumn = new OptionsColumn();
        private bool _visible;
        private int _visibleIndex = -1;
        private ColumnFilterInfo _filterInfo;
        private string _caption;

        #endregion

        public GridColumn()
        {
            Width = 75;
        }

        #region Propriedades

        public string Name { get; set; }

        public string FieldName { get; set; }

        public string Caption
        {
            get { return string.IsNullOrEmpty(_caption) ? FieldName : _caption; }
            set { _caption = value; }
        }

        /// <summary>
        /// Setting Visible to true leaves VisibleIndex at -1 in this stub, unlike DevExpress, where
        /// the column then gets the next visible position.
        /// </summary>
        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                if (!value)
                {
                    _visibleIndex = -1;
                }
                OnLayoutChanged();
            }
        }

        public int VisibleIndex
        {
            get { return _visibleIndex; }
            set
            {
                _visibleIndex = value;
                _visible = value >= 0;
                OnLayoutChanged();
            }
        }

        public int Width { get; set; }

        public OptionsColumn OptionsColumn
        {
            get { return _optionsColumn; }
        }

        public RepositoryItem ColumnEdit { get; set; }

        public ColumnFilterInfo FilterInfo
        {
            get { return _filterInfo ?? new ColumnFilterInfo(null); }
            set
            {
                _filterInfo = value;
                if (View != null)
                {
                    View.OnColumnFilterChanged();
                }
            }
        }

        internal GridView View { get; set; }

        #endregion

        #region Métodos públicos

        public void ClearFilter()
        {
            FilterInfo = null;
        }

        #endregion

        private void OnLayoutChanged()
        {
            if (View != null)
            {
                View.LayoutChanged();
            }
        }
    }

    public class OptionsColumn
    {
        public OptionsColumn()
        {
            AllowEdit = true;
        }

        public bool ReadOnly { get; set; }

        public bool AllowEdit { get; set; }
    }

    public class ColumnFilterInfo
    {
        private readonly CriteriaOperator _filterCriteria;

        public ColumnFilterInfo(string filterString)
        {
            _filterCriteria = CriteriaOperator.Parse(filterString);
        }

        public CriteriaOperator FilterCriteria
        {
            get { return _filterCriteria; }
        }
    }

    public class GridColumnCollection
    {
        #region Atributos

        private readonly List<GridColumn> _columns = new List<GridColumn>();
        private readonly GridView _view;

        #endregion

        internal GridColumnCollection(GridView view)
        {
            _view = view;
        }

        #region Propriedades

        public int Count
        {
            get { return _columns.Count; }
        }

        public GridColumn this[int index]
        {
            get { return _columns[index]; }
        }

        public GridColumn this[string fieldName]
        {
            get { return ColumnByFieldName(fieldName); }
        }

        #endregion

        #region Métodos públicos

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn column in columns)
            {
                Add(column);
            }
        }

        public GridColumn ColumnByFieldName(string fieldName)
        {
            GridColumn column = _columns.Find(c => c.FieldName == fieldName);
            return column ?? _columns.Find(c => string.Equals(c.FieldName, fieldName, System.StringComparison.OrdinalIgnoreCase));
        }

        #endregion

        internal List<GridColumn> Items
        {
            get { return _columns; }
        }

        /// <summary>
        /// Add is internal in this stub, unlike DevExpress, where GridColumnCollection.Add is
        /// public. Code outside this assembly can add columns only through AddRange.
        /// </summary>
        internal void Add(GridColumn column)
        {
            column.View = _view;
            _columns.Add(column);
            _view.LayoutChanged();
        }
    }
}
