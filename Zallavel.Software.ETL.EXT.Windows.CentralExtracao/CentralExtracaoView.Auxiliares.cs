/*
 * Provides helpers for the extraction center view: a status-bar loading message paired with the
 * wait cursor, per-cell text colouring for a DevExpress grid view, a grid cell key usable in a
 * dictionary, and a wrapper exposing an enum member's name and numeric value. CellColorHelper
 * subscribes to the view's RowCellStyle event when it is constructed. SetCellColor stores a colour
 * under a MyGridCell key and refreshes that cell, so the grid repaints it and the handler reads
 * the colour back.
 */
namespace Zallavel.Software.ETL.EXT.Windows.CentralExtracao
{
    using Zallavel.Software.ETL.EXT.Common.CentralExtracao;
    using Zallavel.Software.ETL.EXT.Common.Extracao;
    using Zallavel.Software.Framework.Windows.Classes.BaseClasses;
    using Zallavel.Software.Framework.Windows.Forms.BaseForms;
    using Zallavel.Software.Framework.Windows.Forms.BaseInterfaces;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    public partial class CentralExtracaoView : PanelTransaction, IDesktopForm
    {
        private void ShowLoadingMessage()
        {
            Cursor = Cursors.WaitCursor;
            // Writes to the status item keyed "tssMessage". HideLoadingMessage clears it and
            // restores the arrow cursor, so the two are meant to be called as a pair.
            this.sspBottom.Items["tssMessage"].Text = "Carregando Filtros. Aguarde...";
        }

        private void HideLoadingMessage()
        {
            this.sspBottom.Items["tssMessage"].Text = "";
            Cursor = Cursors.Arrow;
        }

        private enum CollapseAction
        {
            Open,
            Close
        }
    }


    public class CellColorHelper
    {
        readonly DevExpress.XtraGrid.Views.Grid.GridView _View;
        static readonly Font _fonteNegrito = new Font("Tahoma", 8, FontStyle.Bold);
        static readonly Font _fonteNormal = new Font("Tahoma", 8, FontStyle.Regular);
        Dictionary<MyGridCell, Color> colors = new Dictionary<MyGridCell, Color>();

        public CellColorHelper(DevExpress.XtraGrid.Views.Grid.GridView view)
        {
            _View = view;
            _View.RowCellStyle += _View_RowCellStyle;
        }

        private void _View_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            Color cellColor = GetCellColor(new MyGridCell(e.RowHandle, e.Column));
            // Color.Empty means no colour was stored, so cells that were never set keep their
            // default appearance.
            if (cellColor.IsEmpty) return;
            e.Appearance.ForeColor = cellColor;
            // A viewDetail of 2 leaves the font unchanged. Bold is used when the sender grid is
            // named "grvMapeamentos" or viewDetail is 0 or 3; otherwise the font is regular. For
            // example, viewDetail 1 on any other grid gives regular text.
            if (!_ViewDetail.Equals(2))
            {
                if ((((DevExpress.XtraGrid.Views.Grid.GridView)sender).Name.Equals("grvMapeamentos") || _ViewDetail.Equals(0)) || _ViewDetail.Equals(3))
                    e.Appearance.Font = _fonteNegrito;
                else
                    e.Appearance.Font = _fonteNormal;

            }

        }

        public Color GetCellColor(MyGridCell cell)
        {
            Color value;
            if (colors.TryGetValue(cell, out value)) return value;
            return Color.Empty;
        }

        public void SetCellColor(int rowHandle, DevExpress.XtraGrid.Columns.GridColumn column, Color value, int viewDetail)
        {
            _ViewDetail = viewDetail;
            SetCellColor(new MyGridCell(rowHandle, column), value, viewDetail);
        }

        /// <summary>
        /// Shared by all cells, so the last SetCellColor call decides the font of every coloured
        /// cell at its next repaint.
        /// </summary>
        private int _ViewDetail;
        public void SetCellColor(MyGridCell cell, Color value, int viewDetail)
        {
            _ViewDetail = viewDetail;
            colors[cell] = value;
            _View.RefreshRowCell(cell.RowHandle, cell.Column);
        }
    }

    public class MyGridCell : DevExpress.XtraGrid.Views.Base.GridCell
    {
        public MyGridCell(int rowHandle, DevExpress.XtraGrid.Columns.GridColumn column) : base(rowHandle, column) { }

        /// <summary>
        /// Sums the column and row-handle hashes so equal cells hash alike, which lets MyGridCell
        /// serve as a dictionary key. Equals defers to the base GridCell comparison.
        /// </summary>
        public override int GetHashCode()
        {
            return Column.GetHashCode() + RowHandle.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return base.Equals(obj as DevExpress.XtraGrid.Views.Base.GridCell);
        }
    }

    public class EnumValues
    {
        private Enum value;

        public EnumValues(Enum value)
        {
            this.value = value;
        }

        public string Name
        {
            get
            {
                // Enum.GetName returns null when the value matches no named member, such as a
                // combined flags value.
                return Enum.GetName(value.GetType(), value);
            }
        }

        public long Value
        {
            get
            {
                // Converts the underlying integer to long. An enum backed by ulong that holds a
                // value above long.MaxValue throws OverflowException.
                return Convert.ToInt64(value);
            }
        }
    }
}
