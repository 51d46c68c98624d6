// Stands in for DevExpress (DevExpress.XtraGrid.Views.Base): the project's own small replacement, not the vendor's
// code. A view is a Component (not a Control) that a GridControl shows.
using System.ComponentModel;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        internal const int InvalidRowHandle = int.MinValue;

        private GridControl _gridControl;

        protected BaseView()
        {
            SourceRowHandle = InvalidRowHandle;
        }

        #region Propriedades

        public string Name { get; set; }

        public GridControl GridControl
        {
            get { return _gridControl; }
            set
            {
                _gridControl = value;
                if (value != null)
                {
                    value.OnStructureChanged();
                }
            }
        }

        public abstract object DataSource { get; }

        // Detail (clone) views: the master view, the master row object and its handle; null / InvalidRowHandle otherwise.
        public BaseView ParentView { get; internal set; }

        public object SourceRow { get; internal set; }

        public int SourceRowHandle { get; internal set; }

        #endregion

        public abstract object GetRow(int rowHandle);

        #region ISupportInitialize

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        #endregion
    }

    public class GridCell
    {
        public GridCell(int rowHandle, GridColumn column)
        {
            RowHandle = rowHandle;
            Column = column;
        }

        public int RowHandle { get; private set; }

        public GridColumn Column { get; private set; }

        public override bool Equals(object obj)
        {
            GridCell other = obj as GridCell;
            return other != null && other.RowHandle == RowHandle && ReferenceEquals(other.Column, Column);
        }

        public override int GetHashCode()
        {
            return RowHandle ^ (Column == null ? 0 : Column.GetHashCode());
        }
    }
}
