/*
 * Subclasses the DevExpress button without new behaviour; the container constructor runs the
 * default one, then adds the control to the container unless it is null.
 */
using System.ComponentModel;

namespace Zallavel.Software.Framework.Windows.Classes.Components.DevExpress
{
    // Botão do framework sobre o SimpleButton (DevExpress).
    public class pwXSimpleButton : global::DevExpress.XtraEditors.SimpleButton
    {
        public pwXSimpleButton()
        {
        }

        public pwXSimpleButton(IContainer container)
            : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }
    }
}
