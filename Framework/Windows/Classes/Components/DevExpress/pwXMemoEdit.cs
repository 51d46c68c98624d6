/*
 * Subclasses the DevExpress memo without new behaviour; the container constructor runs the default
 * one, then adds the control to any non-null container.
 */
using System.ComponentModel;

namespace Zallavel.Software.Framework.Windows.Classes.Components.DevExpress
{
    // Memo do framework sobre o MemoEdit (DevExpress).
    public class pwXMemoEdit : global::DevExpress.XtraEditors.MemoEdit
    {
        public pwXMemoEdit()
        {
        }

        public pwXMemoEdit(IContainer container)
            : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }
    }
}
