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
        public pwListBox()
        {
            FitItemHeight();
        }

        protected override void OnFontChanged(System.EventArgs e)
        {
            base.OnFontChanged(e);
            FitItemHeight();
        }

        /// <summary>
        /// No Mono a altura padrão do item é a do texto e recorta o "_" dos nomes (CLIENTE_SP aparece como "CLIENTE SP").
        /// </summary>
        void FitItemHeight()
        {
            if (ItemHeight < Font.Height + 2)
                ItemHeight = Font.Height + 2;
        }
    }

    public class pwComboBox : ComboBox
    {
    }

    public class pwRadioButton : RadioButton
    {
    }

    public class pwDataGridView : DataGridView
    {
        IBindingList _boundList;

        /// <summary>
        /// Como no .NET, a primeira linha que chega a uma grade ligada sem célula corrente passa a ser a corrente
        /// (e selecionada, com FullRowSelect); o Mono a deixa sem célula corrente.
        /// </summary>
        protected override void OnDataSourceChanged(System.EventArgs e)
        {
            base.OnDataSourceChanged(e);
            if (_boundList != null)
                _boundList.ListChanged -= OnBoundListChanged;
            _boundList = DataSource as IBindingList;
            if (_boundList != null)
                _boundList.ListChanged += OnBoundListChanged;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _boundList != null)
                _boundList.ListChanged -= OnBoundListChanged;
            base.Dispose(disposing);
        }

        void OnBoundListChanged(object sender, ListChangedEventArgs e)
        {
            if (CurrentCell != null || Rows.Count == 0)
                return;
            foreach (DataGridViewColumn column in Columns)
            {
                if (column.Visible)
                {
                    CurrentCell = Rows[0].Cells[column.Index];
                    return;
                }
            }
        }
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

        /// <summary>
        /// Filtro da lista. No Mono, um BindingSource montado sobre este (DataSource = este) repassa-lhe o seu próprio
        /// filtro mesmo nulo e apagaria o deste (ex.: DatabaseConnParams.SetConnType); como no .NET, um filtro nulo não
        /// altera o atual ("" o limpa).
        /// </summary>
        public override string Filter
        {
            get { return base.Filter; }
            set
            {
                if (value != null)
                    base.Filter = value;
            }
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
