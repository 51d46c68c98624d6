/*
 * Subclasses the DevExpress editor without new behaviour; the container constructor runs the
 * default one, then adds the control to the container unless it is null.
 */
using System.ComponentModel;

namespace Zallavel.Software.Framework.Windows.Classes.Components.DevExpress
{
    // Caixa de marcação do framework sobre o CheckEdit (DevExpress).
    public class pwXCheckEdit : global::DevExpress.XtraEditors.CheckEdit
    {
        public pwXCheckEdit()
        {
        }

        public pwXCheckEdit(IContainer container)
            : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }
    }
}
