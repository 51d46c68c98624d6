/*
 * Adds framework display properties to the DevExpress radio group; they are plain auto-properties
 * stored on this class, and nothing here applies them to the control's behaviour. The container
 * constructor runs the default one first, then registers with a non-null container.
 */
using System.ComponentModel;

namespace Zallavel.Software.Framework.Windows.Classes.Components.DevExpress
{
    // Grupo de opções do framework sobre o RadioGroup (DevExpress), com as propriedades de tela do framework.
    public class pwXRadioGroup : global::DevExpress.XtraEditors.RadioGroup
    {
        #region Construtores

        /// <summary>
        /// Enabled and visible start true, while Required stays false and DisplayLabel null.
        /// </summary>
        public pwXRadioGroup()
        {
            ControlEnabled = true;
            ControlVisible = true;
            UseDefaultLookAndFeel = true;
        }

        public pwXRadioGroup(IContainer container)
            : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        #endregion

        #region Propriedades

        public string ControlDisplayLabel { get; set; }

        public bool ControlEnabled { get; set; }

        public bool ControlRequired { get; set; }

        public bool ControlVisible { get; set; }

        public bool UseDefaultLookAndFeel { get; set; }

        #endregion
    }
}
