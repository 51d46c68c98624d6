/*
 * Subclasses the DevExpress ribbon without new behaviour; the container constructor runs the
 * default one, then adds the control to the container unless it is null.
 */
using System.ComponentModel;

namespace Zallavel.Software.Framework.Windows.Classes.Components.DevExpress
{
    // Ribbon do framework sobre o RibbonControl (DevExpress).
    public class pwXRibbonControl : global::DevExpress.XtraBars.Ribbon.RibbonControl
    {
        public pwXRibbonControl()
        {
        }

        public pwXRibbonControl(IContainer container)
            : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }
    }
}
