// Stands in for DevExpress (DevExpress.XtraGrid.Views.Grid.ViewInfo): the project's own small replacement,
// not the vendor's code.
using System.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>
    /// Hit-test results: a kind, a row handle and a column, plus a cell's button rectangle;
    /// InRowCell holds only for RowCell.
    /// </summary>
    public enum GridHitTest
    {
        None,
        Column,
        Row,
        RowCell,
        MasterRowButton
    }

    public class GridHitInfo
    {
        internal GridHitInfo(GridHitTest hitTest, int rowHandle, GridColumn column)
        {
            HitTest = hitTest;
            RowHandle = rowHandle;
            Column = column;
        }

        public GridHitTest HitTest { get; private set; }

        public int RowHandle { get; private set; }

        public GridColumn Column { get; private set; }

        public bool InRowCell
        {
            get { return HitTest == GridHitTest.RowCell; }
        }
    }

    public class GridCellInfo
    {
        internal GridCellInfo(Rectangle cellButtonRect)
        {
            CellButtonRect = cellButtonRect;
        }

        public Rectangle CellButtonRect { get; set; }
    }
}
