// Stands in for DevExpress (DevExpress.XtraEditors.FilterControl): the project's own small replacement built on a
// WinForms DataGridView, not the vendor's code. The filter is shown as a list of clause rows
// ( "(" | field | operator | value | ")" | E/OU ) that the user edits, adds and removes; every edit rebuilds the
// criteria (FilterCriteria / FilterString) and raises FilterChanged and FilterStringChanged.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors.Filtering;

namespace DevExpress.XtraEditors
{
    public delegate void FilterChangedEventHandler(object sender, FilterChangedEventArgs e);

    public class FilterChangedEventArgs : EventArgs
    {
    }

    public class FilterControl : Control
    {
        #region Atributos

        private const int ColOpen = 0;
        private const int ColField = 1;
        private const int ColOperator = 2;
        private const int ColValue = 3;
        private const int ColClose = 4;
        private const int ColCondition = 5;

        /// <summary>
        /// Only these eight operators can be chosen, fewer than the DevExpress FilterControl
        /// offers, which also has operators such as Between, Contains and Is null.
        /// </summary>
        private static readonly string[] Operators = { "=", "<>", "<", "<=", ">", ">=", "Like", "In" };

        private readonly DataGridView _grid;
        private readonly DataGridViewComboBoxColumn _fieldColumn;
        private readonly FilterTreeNodeModel _model;
        private FilterColumnCollection _filterColumns = new FilterColumnCollection();
        private CriteriaOperator _criteria;
        private string _invalidFilterString;
        private bool _loading;

        #endregion

        public FilterControl()
        {
            _model = new FilterTreeNodeModel(this);

            _grid = new DataGridView();
            _grid.Dock = DockStyle.Fill;
            _grid.AllowUserToAddRows = false;
            _grid.AllowUserToDeleteRows = true;
            _grid.RowHeadersWidth = 24;
            _grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            _grid.BackgroundColor = System.Drawing.SystemColors.Window;
            _grid.Columns.Add(TextColumn("(", 8));
            _fieldColumn = ComboColumn("Campo", 34, new string[0]);
            _grid.Columns.Add(_fieldColumn);
            _grid.Columns.Add(ComboColumn("Operador", 14, Operators));
            _grid.Columns.Add(TextColumn("Valor", 30));
            _grid.Columns.Add(TextColumn(")", 8));
            _grid.Columns.Add(ComboColumn("E/OU", 12, new[] { "E", "OU" }));
            _grid.CellValueChanged += (s, e) => OnRowsEdited();
            _grid.UserDeletedRow += (s, e) => OnRowsEdited();
            _grid.CurrentCellDirtyStateChanged += OnGridCurrentCellDirtyStateChanged;
            _grid.DataError += (s, e) => e.ThrowException = false;

            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Top;
            buttons.Height = 30;
            Button add = new Button();
            add.Text = "Adicionar";
            add.AutoSize = true;
            add.Click += (s, e) => AddRow();
            Button remove = new Button();
            remove.Text = "Remover";
            remove.AutoSize = true;
            remove.Click += (s, e) => RemoveCurrentRow();
            buttons.Controls.Add(add);
            buttons.Controls.Add(remove);

            Controls.Add(_grid);
            Controls.Add(buttons);
            Size = new System.Drawing.Size(300, 200);
        }

        public event FilterChangedEventHandler FilterChanged;

        public event EventHandler FilterStringChanged;

        #region Propriedades

        public string FilterString
        {
            get { return _invalidFilterString ?? (ReferenceEquals(_criteria, null) ? string.Empty : _criteria.ToString()); }
            set
            {
                CriteriaOperator criteria = null;
                string invalid = null;
                try
                {
                    criteria = CriteriaOperator.Parse(value);
                }
                catch (FormatException ex)
                {
                    System.Diagnostics.Trace.WriteLine("FilterControl: " + ex.Message);
                    invalid = value;
                }
                SetCriteria(criteria, invalid, true);
            }
        }

        public CriteriaOperator FilterCriteria
        {
            get { return _criteria; }
            set { SetCriteria(value, null, true); }
        }

        /// <summary>
        /// Only stored; nothing in this stub reads it, whereas DevExpress uses it to show tooltips
        /// in the filter editor.
        /// </summary>
        public bool ShowToolTips { get; set; }

        protected FilterTreeNodeModel Model
        {
            get { return _model; }
        }

        #endregion

        #region Métodos públicos

        public void SetFilterColumnsCollection(FilterColumnCollection columns)
        {
            _filterColumns = columns ?? new FilterColumnCollection();
            _fieldColumn.Items.Clear();
            foreach (FilterColumn column in _filterColumns)
            {
                _fieldColumn.Items.Add(column.FieldName);
            }
            LoadRows();
        }

        #endregion

        #region Métodos privados

        private static DataGridViewTextBoxColumn TextColumn(string header, float weight)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.HeaderText = header;
            column.FillWeight = weight;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            return column;
        }

        private static DataGridViewComboBoxColumn ComboColumn(string header, float weight, string[] items)
        {
            DataGridViewComboBoxColumn column = new DataGridViewComboBoxColumn();
            column.HeaderText = header;
            column.FillWeight = weight;
            column.Items.AddRange(items);
            column.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
            return column;
        }

        private void SetCriteria(CriteriaOperator criteria, string invalidFilterString, bool reloadRows)
        {
            _criteria = criteria;
            _invalidFilterString = invalidFilterString;
            if (reloadRows)
            {
                LoadRows();
            }
            FilterChangedEventHandler changed = FilterChanged;
            if (changed != null)
            {
                changed(this, new FilterChangedEventArgs());
            }
            EventHandler stringChanged = FilterStringChanged;
            if (stringChanged != null)
            {
                stringChanged(this, EventArgs.Empty);
            }
        }

        private void AddRow()
        {
            int index = _grid.Rows.Add();
            DataGridViewRow row = _grid.Rows[index];
            if (_fieldColumn.Items.Count > 0)
            {
                row.Cells[ColField].Value = _fieldColumn.Items[0];
            }
            row.Cells[ColOperator].Value = "=";
            row.Cells[ColCondition].Value = "E";
            OnRowsEdited();
        }

        private void RemoveCurrentRow()
        {
            if (_grid.CurrentRow != null)
            {
                _grid.Rows.Remove(_grid.CurrentRow);
                OnRowsEdited();
            }
        }

        private void OnGridCurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (_grid.IsCurrentCellDirty && _grid.CurrentCell is DataGridViewComboBoxCell)
            {
                _grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void OnRowsEdited()
        {
            if (_loading)
            {
                return;
            }
            string text = RowsToFilterString();
            CriteriaOperator criteria = null;
            string invalid = null;
            try
            {
                criteria = CriteriaOperator.Parse(text);
            }
            catch (FormatException)
            {
                invalid = text;
            }
            SetCriteria(criteria, invalid, false);
        }

        // Rows → criteria text: "(" [field] op value ")" E/OU ...; unbalanced brackets are closed or dropped.
        private string RowsToFilterString()
        {
            StringBuilder sb = new StringBuilder();
            string pendingCondition = null;
            int depth = 0;
            foreach (DataGridViewRow row in _grid.Rows)
            {
                string field = Convert.ToString(row.Cells[ColField].Value);
                string op = Convert.ToString(row.Cells[ColOperator].Value);
                if (string.IsNullOrEmpty(field) || string.IsNullOrEmpty(op))
                {
                    continue;
                }
                if (pendingCondition != null)
                {
                    sb.Append(pendingCondition == "OU" ? " Or " : " And ");
                }
                int opens = Convert.ToString(row.Cells[ColOpen].Value).Split('(').Length - 1;
                sb.Append('(', opens);
                depth += opens;
                sb.Append('[').Append(field).Append("] ").Append(op).Append(' ');
                string value = Convert.ToString(row.Cells[ColValue].Value);
                if (op == "In")
                {
                    List<string> values = new List<string>();
                    foreach (string part in value.Split(','))
                    {
                        values.Add(FormatValue(field, part.Trim()));
                    }
                    sb.Append('(').Append(string.Join(", ", values.ToArray())).Append(')');
                }
                else
                {
                    sb.Append(FormatValue(field, value));
                }
                int closes = Math.Min(depth, Convert.ToString(row.Cells[ColClose].Value).Split(')').Length - 1);
                sb.Append(')', closes);
                depth -= closes;
                pendingCondition = Convert.ToString(row.Cells[ColCondition].Value);
            }
            sb.Append(')', depth);
            return sb.ToString();
        }

        private string FormatValue(string field, string value)
        {
            decimal number;
            foreach (FilterColumn column in _filterColumns)
            {
                if (string.Equals(column.FieldName, field, StringComparison.OrdinalIgnoreCase) && column.ColumnType != null
                    && column.ColumnType.IsPrimitive && column.ColumnType != typeof(bool)
                    && decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
                {
                    return value;
                }
            }
            return "'" + value.Replace("'", "''") + "'";
        }

        // Criteria → rows: each clause is a row, brackets of nested groups go to the first / last row of the group.
        private void LoadRows()
        {
            _loading = true;
            try
            {
                _grid.Rows.Clear();
                List<object[]> rows = new List<object[]>();
                Flatten(_criteria, rows, true);
                foreach (object[] values in rows)
                {
                    string field = (string)values[ColField];
                    if (!string.IsNullOrEmpty(field) && !_fieldColumn.Items.Contains(field))
                    {
                        _fieldColumn.Items.Add(field);
                    }
                    _grid.Rows.Add(values);
                }
            }
            finally
            {
                _loading = false;
            }
        }

        private static void Flatten(CriteriaOperator criteria, List<object[]> rows, bool root)
        {
            GroupOperator group = criteria as GroupOperator;
            if (group != null)
            {
                int first = rows.Count;
                foreach (CriteriaOperator operand in group.Operands)
                {
                    if (rows.Count > first)
                    {
                        rows[rows.Count - 1][ColCondition] = group.OperatorType == GroupOperatorType.Or ? "OU" : "E";
                    }
                    Flatten(operand, rows, false);
                }
                if (!root && rows.Count > first)
                {
                    rows[first][ColOpen] = "(" + rows[first][ColOpen];
                    rows[rows.Count - 1][ColClose] = rows[rows.Count - 1][ColClose] + ")";
                }
                return;
            }

            object[] row = { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "E" };
            BinaryOperator binary = criteria as BinaryOperator;
            InOperator inOperator = criteria as InOperator;
            if (binary != null && binary.LeftOperand is OperandProperty)
            {
                row[ColField] = ((OperandProperty)binary.LeftOperand).PropertyName;
                row[ColOperator] = BinaryOperator.OperatorText(binary.OperatorType);
                row[ColValue] = OperandText(binary.RightOperand);
            }
            else if (inOperator != null && inOperator.LeftOperand is OperandProperty)
            {
                List<string> values = new List<string>();
                foreach (CriteriaOperator operand in inOperator.Operands)
                {
                    values.Add(OperandText(operand));
                }
                row[ColField] = ((OperandProperty)inOperator.LeftOperand).PropertyName;
                row[ColOperator] = "In";
                row[ColValue] = string.Join(",", values.ToArray());
            }
            else
            {
                // Clauses other than a binary or In operator on a property, such as Not, Between
                // or function calls, get no row here. The next edit of the rows therefore rebuilds
                // the criteria without them, whereas the DevExpress FilterControl displays and
                // edits such clauses.
                return;
            }
            rows.Add(row);
        }

        private static string OperandText(CriteriaOperator operand)
        {
            OperandValue value = operand as OperandValue;
            if (value != null)
            {
                return value.Value == null ? string.Empty : Convert.ToString(value.Value, CultureInfo.InvariantCulture);
            }
            return ReferenceEquals(operand, null) ? string.Empty : operand.ToString();
        }

        #endregion
    }
}
