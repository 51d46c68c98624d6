// Stands in for DevExpress (DevExpress.Utils.DXMouseEventArgs): the project's own small replacement
// built on System.Windows.Forms, not the vendor's code.
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons buttons, int clicks, int x, int y, int delta)
            : base(buttons, clicks, x, y, delta)
        {
        }
    }
}
