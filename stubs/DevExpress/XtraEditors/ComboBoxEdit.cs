// Stands in for DevExpress (DevExpress.XtraEditors.ComboBoxEdit): the project's own small replacement built on a
// WinForms ComboBox, not the vendor's code. EditValue is the selected item (null clears), SelectedIndex is its
// position in Properties.Items, SelectedValueChanged follows every EditValue change (user or code).
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ComboBoxEdit : BaseEdit
    {
        #region Atributos

        private readonly RepositoryItemComboBox _properties = new RepositoryItemComboBox();
        private readonly ComboBox _combo;

        #endregion

        public ComboBoxEdit()
        {
            _combo = new ComboBox();
            // The inner list is always DropDownList and Properties.TextEditStyle is ignored, so no
            // free text can be typed; DevExpress's default Standard style lets the user type.
            _combo.DropDownStyle = ComboBoxStyle.DropDownList;
            _combo.Dock = DockStyle.Fill;
            _combo.SelectedIndexChanged += OnComboSelectedIndexChanged;
            Controls.Add(_combo);
            _properties.PropertiesChanged += (s, e) => RunInnerUpdate(FillCombo);
        }

        public event EventHandler SelectedValueChanged;

        #region Propriedades

        public RepositoryItemComboBox Properties
        {
            get { return _properties; }
        }

        public int SelectedIndex
        {
            // A value missing from Properties.Items gives -1 and a blank inner list; DevExpress
            // still displays such a value as text.
            get { return EditValue == null ? -1 : _properties.Items.IndexOf(EditValue); }
            set { EditValue = value < 0 || value >= _properties.Items.Count ? null : _properties.Items[value]; }
        }

        internal override Control InnerControl
        {
            get { return _combo; }
        }

        #endregion

        #region Métodos internos

        internal override void UpdateInner()
        {
            int index = SelectedIndex;
            if (_combo.SelectedIndex != index)
            {
                _combo.SelectedIndex = index;
            }
        }

        internal override void OnEditValueChanged(EventArgs e)
        {
            base.OnEditValueChanged(e);
            EventHandler handler = SelectedValueChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        #endregion

        #region Métodos privados

        private void FillCombo()
        {
            _combo.BeginUpdate();
            try
            {
                _combo.Items.Clear();
                foreach (object item in _properties.Items.Items)
                {
                    _combo.Items.Add(item);
                }
            }
            finally
            {
                _combo.EndUpdate();
            }
            UpdateInner();
        }

        private void OnComboSelectedIndexChanged(object sender, EventArgs e)
        {
            if (UpdatingInner)
            {
                return;
            }
            int index = _combo.SelectedIndex;
            SetEditValue(index >= 0 && index < _properties.Items.Count ? _properties.Items[index] : null, true);
        }

        #endregion
    }
}
