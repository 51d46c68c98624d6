// Stands in for DevExpress (DevExpress.XtraEditors.SimpleButton): the project's own small replacement, a WinForms
// Button, not the vendor's code. ButtonStyle is accepted and ignored.
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class SimpleButton : Button
    {
        public BorderStyles ButtonStyle { get; set; }
    }
}
