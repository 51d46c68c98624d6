// Stands in for DevExpress (CheckedListBoxControl.ItemCheck arguments): the project's own small replacement,
// not the vendor's code. Unlike the WinForms event of the same name, State is the state after the change.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);

    public class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, CheckState state)
        {
            Index = index;
            State = state;
        }

        public int Index { get; private set; }

        public CheckState State { get; private set; }
    }
}
