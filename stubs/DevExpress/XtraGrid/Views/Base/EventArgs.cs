// Stands in for DevExpress (DevExpress.XtraGrid.Views.Base events): the project's own small replacement,
// not the vendor's code.
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// Delegates and argument classes for grid-view focus, row and cell-drawing events. Each
    /// argument object holds the values given to its constructor, and only DisplayText and Handled
    /// can be set afterwards.
    /// </summary>
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public delegate void RowEventHandler(object sender, RowEventArgs e);

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; private set; }

        public int FocusedRowHandle { get; private set; }
    }

    public class RowEventArgs : EventArgs
    {
        public RowEventArgs(int rowHandle)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; private set; }
    }

    // Raised for each painted cell before its text is drawn; Handled = true skips the text.
    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(Graphics graphics, Rectangle bounds, GridColumn column, int rowHandle,
            string displayText, AppearanceObject appearance, object cell)
        {
            Graphics = graphics;
            Bounds = bounds;
            Column = column;
            RowHandle = rowHandle;
            DisplayText = displayText;
            Appearance = appearance;
            Cell = cell;
        }

        public Graphics Graphics { get; private set; }

        public Rectangle Bounds { get; private set; }

        public GridColumn Column { get; private set; }

        public int RowHandle { get; private set; }

        public string DisplayText { get; set; }

        public AppearanceObject Appearance { get; private set; }

        public object Cell { get; private set; }

        public bool Handled { get; set; }
    }
}
