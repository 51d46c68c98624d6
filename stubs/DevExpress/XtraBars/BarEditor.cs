// Stands in for DevExpress (the in-bar editor of a BarEditItem): the project's own small replacement built on
// WinForms controls, not the vendor's code. Spin → NumericUpDown (EditValue decimal), text → TextBox (value posted when
// the user leaves it or presses Enter), check → CheckBox, combo → ComboBox, date → DateTimePicker, lookup → ComboBox
// over DataSource showing DisplayMember (EditValue is the ValueMember value, or the list item itself — a DataRowView —
// when ValueMember is empty) with one button per Glyph EditorButton raising RepositoryItemLookUpEdit.ButtonClick.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    internal sealed class BarEditor : Panel
    {
        #region Tipos

        private sealed class LookupEntry
        {
            public object Value;
            public string Text;

            public override string ToString()
            {
                return Text;
            }
        }

        #endregion

        #region Atributos

        private readonly BarEditItem _item;
        private readonly RepositoryItem _edit;
        private readonly Control _input;
        private readonly FlowLayoutPanel _buttons;
        private bool _showing;

        #endregion

        private BarEditor(BarEditItem item, RepositoryItem edit)
        {
            _item = item;
            _edit = edit;
            Height = 24;

            if (edit is RepositoryItemSpinEdit)
            {
                NumericUpDown spin = new NumericUpDown();
                spin.Minimum = -1000000000;
                spin.Maximum = 1000000000;
                spin.ValueChanged += (s, e) => OnUserChanged(spin.Value);
                _input = spin;
            }
            else if (edit is RepositoryItemCheckEdit)
            {
                CheckBox check = new CheckBox();
                check.CheckedChanged += (s, e) => OnUserChanged(check.Checked);
                _input = check;
            }
            else if (edit is RepositoryItemDateEdit)
            {
                DateTimePicker date = new DateTimePicker();
                date.Format = DateTimePickerFormat.Short;
                date.ValueChanged += (s, e) => OnUserChanged(date.Value);
                _input = date;
            }
            else if (edit is RepositoryItemComboBox || edit is RepositoryItemLookUpEdit)
            {
                ComboBox combo = new ComboBox();
                // The list only allows picking an existing item, unlike DevExpress's
                // RepositoryItemComboBox, which by default also lets the user type a value.
                combo.DropDownStyle = ComboBoxStyle.DropDownList;
                combo.SelectedIndexChanged += (s, e) => OnUserChanged(combo.SelectedItem is LookupEntry ? ((LookupEntry)combo.SelectedItem).Value : null);
                _input = combo;
                edit.PropertiesChanged += OnEditPropertiesChanged;
            }
            else
            {
                TextBox text = new TextBox();
                text.Validated += (s, e) => PostText(text);
                text.KeyDown += (s, e) =>
                {
                    if (e.KeyCode == Keys.Enter)
                    {
                        PostText(text);
                    }
                };
                _input = text;
            }
            _input.Dock = DockStyle.Fill;
            Controls.Add(_input);

            RepositoryItemLookUpEdit lookup = edit as RepositoryItemLookUpEdit;
            if (lookup != null)
            {
                _buttons = new FlowLayoutPanel();
                _buttons.Dock = DockStyle.Right;
                _buttons.WrapContents = false;
                _buttons.Width = 0;
                _buttons.Margin = Padding.Empty;
                _buttons.Padding = Padding.Empty;
                Controls.Add(_buttons);
            }
            FillItems();
        }

        #region Métodos internos

        internal static BarEditor Create(BarEditItem item, RepositoryItem edit)
        {
            return new BarEditor(item, edit);
        }

        internal int PreferredEditorWidth(int width)
        {
            return width + (_buttons == null ? 0 : _buttons.Width);
        }

        internal void ShowValue(object value)
        {
            _showing = true;
            try
            {
                NumericUpDown spin = _input as NumericUpDown;
                CheckBox check = _input as CheckBox;
                DateTimePicker date = _input as DateTimePicker;
                ComboBox combo = _input as ComboBox;
                if (spin != null)
                {
                    decimal number;
                    spin.Value = decimal.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Number, CultureInfo.InvariantCulture, out number)
                        ? Math.Max(spin.Minimum, Math.Min(spin.Maximum, number))
                        : 0;
                }
                else if (check != null)
                {
                    check.Checked = value is bool && (bool)value;
                }
                else if (date != null)
                {
                    // A null or other non-DateTime value leaves the picker showing its previous
                    // date, unlike DevExpress's DateEdit, which shows an empty box for null.
                    if (value is DateTime)
                    {
                        date.Value = (DateTime)value;
                    }
                }
                else if (combo != null)
                {
                    combo.SelectedIndex = -1;
                    for (int i = 0; i < combo.Items.Count; i++)
                    {
                        if (value != null && Equals(((LookupEntry)combo.Items[i]).Value, value))
                        {
                            combo.SelectedIndex = i;
                            break;
                        }
                    }
                }
                else
                {
                    _input.Text = value == null || value is DBNull ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);
                }
            }
            finally
            {
                _showing = false;
            }
        }

        #endregion

        #region Métodos privados

        private void OnUserChanged(object value)
        {
            if (!_showing)
            {
                _item.SetEditValue(value, this);
            }
        }

        private void PostText(TextBox text)
        {
            if (text.Modified)
            {
                text.Modified = false;
                OnUserChanged(text.Text);
            }
        }

        private void OnEditPropertiesChanged(object sender, EventArgs e)
        {
            if (IsHandleCreated && InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(FillItems));
            }
            else
            {
                FillItems();
            }
            ShowValue(_item.EditValue);
        }

        private void FillItems()
        {
            ComboBox combo = _input as ComboBox;
            if (combo == null)
            {
                return;
            }
            _showing = true;
            try
            {
                combo.Items.Clear();
                RepositoryItemComboBox comboItem = _edit as RepositoryItemComboBox;
                RepositoryItemLookUpEdit lookup = _edit as RepositoryItemLookUpEdit;
                if (comboItem != null)
                {
                    foreach (object item in comboItem.Items.Items)
                    {
                        combo.Items.Add(new LookupEntry { Value = item, Text = Convert.ToString(item) });
                    }
                }
                else if (lookup != null)
                {
                    IList list = lookup.DataSource == null ? null : ListBindingHelper.GetList(lookup.DataSource) as IList;
                    if (list != null)
                    {
                        foreach (object item in list)
                        {
                            object value = string.IsNullOrEmpty(lookup.ValueMember) ? item : GetMember(item, lookup.ValueMember);
                            object text = string.IsNullOrEmpty(lookup.DisplayMember) ? item : GetMember(item, lookup.DisplayMember);
                            combo.Items.Add(new LookupEntry { Value = value, Text = Convert.ToString(text) });
                        }
                    }
                    FillButtons(lookup);
                }
            }
            finally
            {
                _showing = false;
            }
        }

        private void FillButtons(RepositoryItemLookUpEdit lookup)
        {
            _buttons.Controls.Clear();
            int width = 0;
            foreach (EditorButton editorButton in lookup.Buttons.Items)
            {
                // Only Glyph buttons get a WinForms Button here and other kinds are dropped,
                // whereas DevExpress draws each EditorButton of the editor.
                if (editorButton.Kind != ButtonPredefines.Glyph)
                {
                    continue;
                }
                EditorButton pressed = editorButton;
                Button button = new Button();
                button.Text = editorButton.Caption;
                button.Size = new Size(TextRenderer.MeasureText(editorButton.Caption ?? string.Empty, button.Font).Width + 12, 22);
                button.Margin = new Padding(1, 0, 0, 0);
                width += button.Width + 1;
                button.Click += (s, e) => lookup.RaiseButtonClick(this, pressed);
                _buttons.Controls.Add(button);
            }
            _buttons.Width = width;
        }

        private static object GetMember(object item, string member)
        {
            DataRowView row = item as DataRowView;
            if (row != null)
            {
                return row.DataView.Table.Columns.Contains(member) ? row[member] : null;
            }
            PropertyDescriptor property = TypeDescriptor.GetProperties(item).Find(member, true);
            return property == null ? null : property.GetValue(item);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && _edit != null)
            {
                _edit.PropertiesChanged -= OnEditPropertiesChanged;
            }
            base.Dispose(disposing);
        }
    }
}
