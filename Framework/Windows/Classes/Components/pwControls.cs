using System.ComponentModel;
using System.Windows.Forms;

namespace Zallavel.Software.Framework.Windows.Classes.Components
{
    #region Controles padrão do framework

    public class pwPanel : Panel
    {
    }

    public class pwGroupBox : GroupBox
    {
    }

    public class pwListBox : ListBox
    {
    }

    public class pwComboBox : ComboBox
    {
    }

    public class pwRadioButton : RadioButton
    {
    }

    public class pwDataGridView : DataGridView
    {
    }

    public class pwToolStrip : ToolStrip
    {
    }

    public class pwMemo : TextBox
    {
    }

    public class pwSplitContainer : SplitContainer
    {
    }

    public class pwDateTimePicker : DateTimePicker
    {
    }

    public class pwLabel : Label
    {
        /// <summary>
        /// Controle que recebe o foco quando o rótulo é clicado.
        /// </summary>
        public Control FocusControl { get; set; }

        protected override void OnClick(System.EventArgs e)
        {
            base.OnClick(e);
            if (FocusControl != null)
                FocusControl.Focus();
        }
    }

    public class PWBindingSource : BindingSource
    {
        public PWBindingSource()
        {
        }

        public PWBindingSource(IContainer container)
            : base(container)
        {
        }
    }

    #endregion

    #region Controles com vínculo de dados

    public class pwCheckBox : CheckBox
    {
        public object ColumnInfo { get; set; }
        public string DataMember { get; set; }
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public object ValueChecked { get; set; }
        public object ValueUnChecked { get; set; }
    }

    public class pwTextBox : MaskedTextBox
    {
        public bool AllowNullDecimal { get; set; }
        public string DataMember { get; set; }
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public bool FormatDateWithMonth { get; set; }
        public bool OnlyAlpha { get; set; }
    }

    #endregion
}
