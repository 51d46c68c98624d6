// Stands in for DevExpress (DevExpress.XtraEditors.XtraForm): the project's own small replacement, a WinForms Form,
// not the vendor's code. LookAndFeel (skins) is accepted and ignored.
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
        private readonly UserLookAndFeel _lookAndFeel = new UserLookAndFeel();

        public UserLookAndFeel LookAndFeel
        {
            get { return _lookAndFeel; }
        }
    }
}
