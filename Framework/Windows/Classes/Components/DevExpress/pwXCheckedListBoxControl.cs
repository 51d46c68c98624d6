/*
 * Subclasses the DevExpress checked list without new behaviour; the container constructor first
 * runs the default constructor and then registers the control with the container only when it is
 * not null.
 */
using System.ComponentModel;

namespace Zallavel.Software.Framework.Windows.Classes.Components.DevExpress
{
    // Lista com marcação do framework sobre o CheckedListBoxControl (DevExpress).
    public class pwXCheckedListBoxControl : global::DevExpress.XtraEditors.CheckedListBoxControl
    {
        public pwXCheckedListBoxControl()
        {
        }

        public pwXCheckedListBoxControl(IContainer container)
            : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }
    }
}
