/*
 * Subclasses the DevExpress combo without new behaviour; the container constructor runs the
 * default one, then adds the control to the container unless it is null.
 */
using System.ComponentModel;

namespace Zallavel.Software.Framework.Windows.Classes.Components.DevExpress
{
    // Combo do framework sobre o ComboBoxEdit (DevExpress).
    public class pwXComboBoxEdit : global::DevExpress.XtraEditors.ComboBoxEdit
    {
        public pwXComboBoxEdit()
        {
        }

        public pwXComboBoxEdit(IContainer container)
            : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }
    }
}
