// Stands in for DevExpress (DevExpress.XtraEditors.CheckedListBoxControl): the project's own small replacement built
// on an owner-drawn WinForms ListBox, not the vendor's code. Bound to a list (DataSource/DisplayMember/ValueMember,
// a DataTable gives DataRowView items) or filled through Items; SortOrder sorts the shown items and the indices.
// ItemCheck is raised AFTER the state changed, for a click on the check box or Space and for SetItemChecked /
// SetItemCheckState; UnCheckAll changes the states without raising it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class CheckedListBoxControl : Control, ISupportInitialize
    {
        #region Tipos

        private sealed class ListEntry
        {
            public object Item;
            public object Value;
            public string Text;
            public CheckState State;
            public bool Enabled;

            public override string ToString()
            {
                return Text;
            }
        }

        public sealed class CheckedItemCollection : IEnumerable
        {
            private readonly List<object> _items;

            internal CheckedItemCollection(List<object> items)
            {
                _items = items;
            }

            public int Count
            {
                get { return _items.Count; }
            }

            public IEnumerator GetEnumerator()
            {
                return _items.GetEnumerator();
            }
        }

        #endregion

        #region Atributos

        private const int CheckWidth = 18;

        private readonly ListBox _list;
        private readonly CheckedListBoxItemCollection _items = new CheckedListBoxItemCollection();
        private readonly List<ListEntry> _entries = new List<ListEntry>();
        private object _dataSource;
        private string _displayMember;
        private string _valueMember;
        private SortOrder _sortOrder = SortOrder.None;
        private bool _initializing;

        #endregion

        public CheckedListBoxControl()
        {
            _list = new ListBox();
            _list.Dock = DockStyle.Fill;
            _list.IntegralHeight = false;
            _list.DrawMode = DrawMode.OwnerDrawFixed;
            _list.ItemHeight = 18;
            _list.DrawItem += OnListDrawItem;
            _list.MouseDown += OnListMouseDown;
            _list.KeyDown += OnListKeyDown;
            Controls.Add(_list);
            Size = new Size(120, 95);
            _items.Changed += (s, e) => Rebuild();
        }

        public event DevExpress.XtraEditors.Controls.ItemCheckEventHandler ItemCheck;

        #region Propriedades

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                Rebuild();
            }
        }

        public string DisplayMember
        {
            get { return _displayMember; }
            set
            {
                _displayMember = value;
                Rebuild();
            }
        }

        public string ValueMember
        {
            get { return _valueMember; }
            set
            {
                _valueMember = value;
                Rebuild();
            }
        }

        public SortOrder SortOrder
        {
            get { return _sortOrder; }
            set
            {
                _sortOrder = value;
                Rebuild();
            }
        }

        public CheckedListBoxItemCollection Items
        {
            get { return _items; }
        }

        public CheckedItemCollection CheckedItems
        {
            get
            {
                List<object> items = new List<object>();
                foreach (ListEntry entry in _entries)
                {
                    if (entry.State == CheckState.Checked)
                    {
                        items.Add(entry.Item);
                    }
                }
                return new CheckedItemCollection(items);
            }
        }

        public object SelectedValue
        {
            get
            {
                int index = _list.SelectedIndex;
                return index >= 0 && index < _entries.Count ? _entries[index].Value : null;
            }
        }

        /// <summary>
        /// Stored only: nothing reads it and the items always stay in one column, while DevExpress
        /// lays them out in several columns when it is true.
        /// </summary>
        public bool MultiColumn { get; set; }

        /// <summary>
        /// Stored only and never shown, unlike DevExpress, which shows it as a tooltip over the
        /// control.
        /// </summary>
        public string ToolTip { get; set; }

        #endregion

        #region Métodos públicos

        public int FindStringExact(string s)
        {
            for (int i = 0; i < _entries.Count; i++)
            {
                if (string.Equals(_entries[i].Text, s, StringComparison.CurrentCultureIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        public object GetItemValue(int index)
        {
            return index >= 0 && index < _entries.Count ? _entries[index].Value : null;
        }

        public void SetItemChecked(int index, bool value)
        {
            SetItemCheckState(index, value ? CheckState.Checked : CheckState.Unchecked);
        }

        public void SetItemCheckState(int index, CheckState state)
        {
            if (index < 0 || index >= _entries.Count || _entries[index].State == state)
            {
                return;
            }
            _entries[index].State = state;
            _list.Invalidate();
            DevExpress.XtraEditors.Controls.ItemCheckEventHandler handler = ItemCheck;
            if (handler != null)
            {
                handler(this, new DevExpress.XtraEditors.Controls.ItemCheckEventArgs(index, state));
            }
        }

        public void UnCheckAll()
        {
            foreach (ListEntry entry in _entries)
            {
                entry.State = CheckState.Unchecked;
            }
            _list.Invalidate();
        }

        #endregion

        #region ISupportInitialize

        void ISupportInitialize.BeginInit()
        {
            _initializing = true;
        }

        void ISupportInitialize.EndInit()
        {
            _initializing = false;
            Rebuild();
        }

        #endregion

        #region Métodos privados

        private void Rebuild()
        {
            if (_initializing)
            {
                return;
            }
            _entries.Clear();
            if (_dataSource != null)
            {
                // The list is read once per rebuild and its ListChanged events are not followed,
                // so rows added to a bound table later appear only after a property setter, an
                // Items change or EndInit runs Rebuild again, which also resets every bound item
                // to unchecked; DevExpress follows such changes of the bound list.
                IList list = ListBindingHelper.GetList(_dataSource) as IList;
                if (list != null)
                {
                    foreach (object item in list)
                    {
                        object text = GetMember(item, _displayMember);
                        _entries.Add(new ListEntry
                        {
                            Item = item,
                            Value = string.IsNullOrEmpty(_valueMember) ? item : GetMember(item, _valueMember),
                            Text = text == null ? string.Empty : text.ToString(),
                            State = CheckState.Unchecked,
                            Enabled = true
                        });
                    }
                }
            }
            else
            {
                foreach (CheckedListBoxItemCollection.Entry item in _items.Entries)
                {
                    _entries.Add(new ListEntry
                    {
                        Item = item.Value,
                        Value = item.Value,
                        Text = item.Description ?? Convert.ToString(item.Value),
                        State = item.State,
                        Enabled = item.Enabled
                    });
                }
            }
            if (_sortOrder != SortOrder.None)
            {
                List<ListEntry> sorted = new List<ListEntry>(_entries);
                sorted.Sort((a, b) => string.Compare(a.Text, b.Text, StringComparison.CurrentCultureIgnoreCase));
                if (_sortOrder == SortOrder.Descending)
                {
                    sorted.Reverse();
                }
                _entries.Clear();
                _entries.AddRange(sorted);
            }

            _list.BeginUpdate();
            try
            {
                _list.Items.Clear();
                foreach (ListEntry entry in _entries)
                {
                    _list.Items.Add(entry);
                }
            }
            finally
            {
                _list.EndUpdate();
            }
            if (_entries.Count > 0)
            {
                _list.SelectedIndex = 0;
            }
        }

        private static object GetMember(object item, string member)
        {
            if (string.IsNullOrEmpty(member))
            {
                return item;
            }
            DataRowView row = item as DataRowView;
            if (row != null)
            {
                return row.DataView.Table.Columns.Contains(member) ? row[member] : null;
            }
            PropertyDescriptor property = TypeDescriptor.GetProperties(item).Find(member, true);
            return property == null ? null : property.GetValue(item);
        }

        private void Toggle(int index)
        {
            if (index >= 0 && index < _entries.Count && _entries[index].Enabled)
            {
                SetItemChecked(index, _entries[index].State != CheckState.Checked);
            }
        }

        private void OnListMouseDown(object sender, MouseEventArgs e)
        {
            int index = _list.IndexFromPoint(e.Location);
            if (index < 0 || index >= _entries.Count)
            {
                return;
            }
            if (_list.SelectedIndex != index)
            {
                _list.SelectedIndex = index;
            }
            Rectangle bounds = _list.GetItemRectangle(index);
            if (e.Button == MouseButtons.Left && e.X < bounds.X + CheckWidth)
            {
                Toggle(index);
            }
        }

        private void OnListKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                Toggle(_list.SelectedIndex);
                e.Handled = true;
            }
        }

        private void OnListDrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= _entries.Count)
            {
                return;
            }
            ListEntry entry = _entries[e.Index];
            e.DrawBackground();
            Rectangle box = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + (e.Bounds.Height - 13) / 2, 13, 13);
            ButtonState state = entry.State == CheckState.Checked ? ButtonState.Checked : ButtonState.Normal;
            if (!entry.Enabled)
            {
                state |= ButtonState.Inactive;
            }
            ControlPaint.DrawCheckBox(e.Graphics, box, state | ButtonState.Flat);
            Color color = !entry.Enabled ? SystemColors.GrayText : (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : ForeColor;
            using (Brush brush = new SolidBrush(color))
            {
                e.Graphics.DrawString(entry.Text, Font, brush, e.Bounds.X + CheckWidth + 2, e.Bounds.Y + 2);
            }
        }

        #endregion
    }
}
