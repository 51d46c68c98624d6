// Stands in for DevExpress (DevExpress.XtraEditors.CheckEdit): the project's own small replacement built on a
// WinForms CheckBox, not the vendor's code. EditValue is the bool Checked; Properties.Caption is the text.
using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class CheckEdit : BaseEdit
    {
        #region Atributos

        private readonly RepositoryItemCheckEdit _properties = new RepositoryItemCheckEdit();
        private readonly CheckBox _check;
        private bool _lastChecked;

        #endregion

        public CheckEdit()
        {
            InitEditValue(false);
            _check = new CheckBox();
            _check.Dock = DockStyle.Fill;
            _check.Text = _properties.Caption;
            _check.CheckedChanged += OnCheckCheckedChanged;
            Controls.Add(_check);
            _properties.PropertiesChanged += (s, e) => _check.Text = _properties.Caption;
        }

        public event EventHandler CheckedChanged;

        #region Propriedades

        public RepositoryItemCheckEdit Properties
        {
            get { return _properties; }
        }

        public bool Checked
        {
            get { return ToBool(EditValue); }
            set { EditValue = value; }
        }

        internal override Control InnerControl
        {
            get { return _check; }
        }

        #endregion

        #region Métodos internos

        internal override void UpdateInner()
        {
            _check.Checked = ToBool(EditValue);
        }

        internal override void OnEditValueChanged(EventArgs e)
        {
            base.OnEditValueChanged(e);
            bool isChecked = ToBool(EditValue);
            if (isChecked != _lastChecked)
            {
                _lastChecked = isChecked;
                EventHandler handler = CheckedChanged;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }

        #endregion

        #region Métodos privados

        /// <summary>
        /// Reads the state from the value itself: a bool, a bool string, or a nonzero number in
        /// invariant format counts as checked ("1" and "2.5" give true, "abc" gives false);
        /// DevExpress instead compares EditValue with Properties.ValueChecked.
        /// </summary>
        private static bool ToBool(object value)
        {
            if (value == null || value is DBNull)
            {
                return false;
            }
            if (value is bool)
            {
                return (bool)value;
            }
            bool result;
            if (bool.TryParse(value.ToString(), out result))
            {
                return result;
            }
            decimal number;
            return decimal.TryParse(value.ToString(), NumberStyles.Number, CultureInfo.InvariantCulture, out number) && number != 0;
        }

        private void OnCheckCheckedChanged(object sender, EventArgs e)
        {
            if (!UpdatingInner)
            {
                SetEditValue(_check.Checked, true);
            }
        }

        #endregion
    }
}
