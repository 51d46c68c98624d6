/*
 * Draws a section divider strip: a horizontal gradient from InitialColor to EndColor, or only a
 * bottom line in Line mode, with Texto drawn left-aligned and vertically centred on top.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Zallavel.Software.Framework.Windows.Classes.Components
{
    /// <summary>
    /// Faixa divisória de seções com título e fundo em degradê.
    /// </summary>
    public class pwDivison : UserControl
    {
        /// <summary>
        /// OnPaint tests only for Line; every other value, Default included, paints the full
        /// gradient.
        /// </summary>
        public enum Display
        {
            Default,
            Normal,
            Line,
            Top,
            Bottom
        }

        string _texto;

        public pwDivison()
        {
            DisplayRect = Display.Default;
            InitialColor = Color.LightSteelBlue;
            EndColor = Color.White;
            // ResizeRedraw repaints the whole strip on resize so the gradient is rebuilt for the
            // new width; double buffering keeps fill and text from flickering.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        public Display DisplayRect { get; set; }

        public Color InitialColor { get; set; }

        public Color EndColor { get; set; }

        public string Texto
        {
            get { return _texto; }
            set
            {
                _texto = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle bounds = ClientRectangle;
            // Returns before building a LinearGradientBrush, which cannot be built on an empty
            // rectangle, such as when the control is collapsed to zero size.
            if (bounds.Width <= 0 || bounds.Height <= 0)
                return;

            if (DisplayRect == Display.Line)
            {
                // In Line mode nothing is filled; a one-pixel line in InitialColor runs along the
                // last row, at y = Height - 1.
                using (Pen pen = new Pen(InitialColor))
                    e.Graphics.DrawLine(pen, 0, bounds.Height - 1, bounds.Width, bounds.Height - 1);
            }
            else
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(bounds, InitialColor, EndColor, LinearGradientMode.Horizontal))
                    e.Graphics.FillRectangle(brush, bounds);
            }
            TextRenderer.DrawText(e.Graphics, _texto, Font, bounds, ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }
}
