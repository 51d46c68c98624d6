// Stands in for DevExpress (DevExpress.XtraEditors.RadioGroup): the project's own small replacement built on
// WinForms RadioButtons, not the vendor's code. EditValue is the Value of the chosen item; SelectedIndex is the
// index of the item whose Value equals EditValue (-1 for none); a disabled item cannot be chosen.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class RadioGroup : BaseEdit
    {
        #region Atributos

        private readonly RepositoryItemRadioGroup _properties = new RepositoryItemRadioGroup();
        private readonly Panel _panel;
        private readonly List<RadioButton> _buttons = new List<RadioButton>();

        #endregion

        public RadioGroup()
        {
            _panel = new Panel();
            _panel.Dock = DockStyle.Fill;
            _panel.Resize += (s, e) => LayoutButtons();
            Controls.Add(_panel);
            Size = new System.Drawing.Size(100, 96);
            _properties.PropertiesChanged += (s, e) => RunInnerUpdate(RebuildButtons);
        }

        #region Propriedades

        public RepositoryItemRadioGroup Properties
        {
            get { return _properties; }
        }

        public int SelectedIndex
        {
            get
            {
                object value = EditValue;
                if (value == null || value is DBNull)
                {
                    return -1;
                }
                for (int i = 0; i < _properties.Items.Count; i++)
                {
                    if (Equals(_properties.Items[i].Value, value))
                    {
                        return i;
                    }
                }
                for (int i = 0; i < _properties.Items.Count; i++)
                {
                    if (_properties.Items[i].Value != null && _properties.Items[i].Value.ToString() == value.ToString())
                    {
                        return i;
                    }
                }
                return -1;
            }
            set { EditValue = value < 0 || value >= _properties.Items.Count ? null : _properties.Items[value].Value; }
        }

        internal override Control InnerControl
        {
            get { return _panel; }
        }

        #endregion

        #region Métodos internos

        internal override void UpdateInner()
        {
            int index = SelectedIndex;
            for (int i = 0; i < _buttons.Count; i++)
            {
                _buttons[i].Checked = i == index;
            }
        }

        #endregion

        #region Métodos privados

        private void RebuildButtons()
        {
            foreach (RadioButton button in _buttons)
            {
                _panel.Controls.Remove(button);
                button.Dispose();
            }
            _buttons.Clear();
            for (int i = 0; i < _properties.Items.Count; i++)
            {
                RadioButton button = new RadioButton();
                button.Text = _properties.Items[i].Description;
                button.Enabled = _properties.Items[i].Enabled;
                button.Tag = i;
                button.CheckedChanged += OnButtonCheckedChanged;
                _buttons.Add(button);
                _panel.Controls.Add(button);
            }
            LayoutButtons();
            UpdateInner();
        }

        private void LayoutButtons()
        {
            if (_buttons.Count == 0)
            {
                return;
            }
            int height = Math.Max(20, _panel.ClientSize.Height / _buttons.Count);
            for (int i = 0; i < _buttons.Count; i++)
            {
                _buttons[i].SetBounds(4, i * height, Math.Max(20, _panel.ClientSize.Width - 8), Math.Min(height, 24));
            }
        }

        private void OnButtonCheckedChanged(object sender, EventArgs e)
        {
            RadioButton button = (RadioButton)sender;
            if (UpdatingInner || !button.Checked)
            {
                return;
            }
            int index = (int)button.Tag;
            if (index < _properties.Items.Count)
            {
                SetEditValue(_properties.Items[index].Value, true);
            }
        }

        #endregion
    }
}
