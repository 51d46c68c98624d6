/*
 * Dialog where the user picks the data source of a view: one table (with optional DISTINCT), two
 * or more tables linked by joins, or a free SQL query. The caller fills ConnectionFile,
 * MainDataSet, DataSourceId, SchemaName, TableName and Distinct before showing it. On OK,
 * SchemaName, TableName and Distinct hold the choice; TableName carries the SQL text in query
 * mode. Joins are not returned through properties. They are added to and deleted from the "Join"
 * table of MainDataSet as soon as the join buttons are pressed. rbOneTable_CheckedChanged handles
 * all three radio buttons and decides which tab pages and panels show. The isLoading flag keeps
 * list-box events from cascading while lists are rebound.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Zallavel.Software.Framework.Windows.Forms;
using Zallavel.Software.Framework.Windows.Forms.Components;
using System.Data;
using Zallavel.Software.Framework.Windows.Classes.Components;
using Zallavel.Software.ETL.EXT.Common.Extracao;
using pwTabControl.Controls;

namespace Zallavel.Software.ETL.EXT.Common.Connectors.Database
{
	public partial class DatabaseCreateView : Zallavel.Software.Framework.Windows.Forms.BaseForms.TitleBasicTransaction
	{
		/// <summary>
		/// Heights used by rbOneTable_CheckedChanged to grow or shrink the form by the join panel
		/// (327 is also pnlJoins' designer height). The resize only happens when Height equals one
		/// of the two exact values: 366 grows to 693, and 693 shrinks to 366.
		/// </summary>
		private const int FormOriginalHeight = 366;
		private const int FormPainelExtraHeight = 327;

		/// <summary>
		/// Set to true while a list box is being rebound, so its SelectedIndexChanged handlers
		/// return at once instead of triggering more loads.
		/// </summary>
		private bool isLoading = false;

		/// <summary>
		/// Key matched against fonteDeDadosJoinIdFK in the Join table; it filters the grid and is
		/// stamped on every join added here.
		/// </summary>
		private int _dataSourceId;

		public int DataSourceId
		{
			get { return _dataSourceId; }
			set { _dataSourceId = value; }
		}
		/// <summary>
		/// Must contain a "Join" table with the columns Id, fonteDeDadosJoinIdFK, SelfID, Tipo,
		/// TabelaPK, CampoPK, TabelaFK and CampoFK, which Load and the join buttons use by name.
		/// </summary>
		private DataSet _mainDataSet;

		public DataSet MainDataSet
		{
			get { return _mainDataSet; }
			set { _mainDataSet = value; }
		}
		/// <summary>
		/// Passed to every ETLDataUtils call to reach the database.
		/// </summary>
		private string _connectionFile;

		public string ConnectionFile
		{
			get { return _connectionFile; }
			set { _connectionFile = value; }
		}
		/// <summary>
		/// Input preselects the schema list; output is set on OK in one-table mode when the schema
		/// list has entries, otherwise empty.
		/// </summary>
		private string _schemaName;

		public string SchemaName
		{
			get { return _schemaName; }
			set { _schemaName = value; }
		}
		/// <summary>
		/// Both input and output: a table name, or SQL text in query mode. Load reads its Length,
		/// so it must be a non-null string; use empty for "nothing chosen yet".
		/// </summary>
		private string _tableName;

		public string TableName
		{
			get { return _tableName; }
			set { _tableName = value; }
		}
		/// <summary>
		/// Copied into cbDistinct on load and read back from it on OK.
		/// </summary>
		private bool _distinct;

		public bool Distinct
		{
			get { return _distinct; }
			set { _distinct = value; }
		}

		public DatabaseCreateView()
		{
			InitializeComponent();
		}

		#region Methods

		private void CriaçãoDeView_Load(object sender, EventArgs e)
		{
			// The chosen text itself is stored in the Tipo column of each join row.
			pwComboBox_Joins_TipoDeJoin.Items.AddRange("Inner Join,Left Inner Join,Right Inner Join,Left Outer Join,Right Outer Join,Cross Join,Full Outer Join".Split(",".ToCharArray()));

			// Starts with no pages, so the radio handler can add back only the pages the chosen
			// mode needs.
			tcDatabase.Visible = false;

			if (tcDatabase.TabPages.Contains(tpSchemas))
				tcDatabase.TabPages.Remove(tpSchemas);

			if (tcDatabase.TabPages.Contains(tpTables))
				tcDatabase.TabPages.Remove(tpTables);

			if (tcDatabase.TabPages.Contains(tpSQLQuery))
				tcDatabase.TabPages.Remove(tpSQLQuery);
			
			cbDistinct.Checked = _distinct;
			// Query mode is chosen when the text has at least 6 characters (the length of
			// "SELECT") and contains SELECT in any case. For example "select * from t" selects
			// query mode and "Customers" selects one-table mode; a table name containing "select"
			// would also land in query mode.
			rbSQLQuery.Checked = (_tableName != String.Empty && (_tableName.Length >= 6 && _tableName.ToUpper().Contains("SELECT")));
			rbOneTable.Checked = (_tableName != String.Empty && !rbSQLQuery.Checked);

			// Lays out the tab pages for the initial mode before the lists are filled.
			rbOneTable_CheckedChanged(null, null);
			
			if (rbSQLQuery.Checked)
			{
				mSQLQuery.Text = _tableName;
				LoadSchemas();
			}
			else
			{
				try
				{
					// The database type comes back as text and is parsed to the enum. An unknown
					// name throws, and the catch below handles it like a connection failure.
					ETLDatabaseType dbType = (ETLDatabaseType)Enum.Parse(typeof(ETLDatabaseType), ETLDataUtils.GetDatabaseTypeFromConnection(this.WindowsProcTools, _connectionFile));

					// Only SQL Server gets the schema page. Setting SelectedValue after
					// LoadSchemas has cleared isLoading fires lbSchemas_SelectedIndexChanged,
					// which loads that schema's tables. With an empty schema name nothing is
					// selected and no tables load yet.
					if (dbType == ETLDatabaseType.SQLServer)
					{
						LoadSchemas();
						if (_schemaName != String.Empty)
							lbSchemas.SelectedValue = _schemaName;
						else
							lbSchemas.SelectedIndex = -1;
						tpSchemas.Selected = true;
					}
					else
					{
						// Other databases have no schema step, so tables are loaded at once with
						// an empty schema.
						tcDatabase.TabPages.Remove(tpSchemas);
						LoadSchemaTables();
					}

					if (_tableName != String.Empty)
					{
						// FindStringExact gives -1 when the saved name is absent, leaving no table
						// selected and the Tables page not forced.
						pwListBox_Origem_Tabelas.SelectedIndex = pwListBox_Origem_Tabelas.FindStringExact(_tableName);
						if (pwListBox_Origem_Tabelas.SelectedIndex != -1)
							tpTables.Selected = true;
					}
					else
						pwListBox_Origem_Tabelas.SelectedIndex = -1;
				}
				catch (Exception e2)
				{
					// Setting DialogResult on a modal form closes it. The return skips the join
					// grid binding, which would fail without a connection.
					WindowsProcTools.ShowMessage("Erro na conexão" + Environment.NewLine +
						"Detalhes: " + e2.Message + Environment.NewLine +
						"Verifique os dados e tente novamente." + Environment.NewLine +
						"A abertura desta tela será abortada.",
						Zallavel.Software.Framework.Windows.Forms.Components.MessageType.Information);
					this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
					return;
				}


				// The filter limits the grid to this data source's joins. Rows later added to the
				// Join table appear through the same filter.
				BindingSource bs = new BindingSource();
				bs.DataSource = _mainDataSet.Tables["Join"];
				bs.Filter = "fonteDeDadosJoinIdFK = " + _dataSourceId;

				pwDataGridView pdg = pwDataGridView_Joins_Joins;
				pdg.DataSource = bs;
				pdg.AutoGenerateColumns = true;
				pdg.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
				pdg.MultiSelect = false;
				pdg.RowHeadersVisible = false;
				// These columns must exist in the Join table, because the grid generates its
				// columns from it and the indexer is used by name.
				pdg.Columns["Id"].Visible = false;
				pdg.Columns["fonteDeDadosJoinIdFK"].Visible = false;
				pdg.Columns["SelfID"].Visible = false;
				pdg.Columns["TabelaPK"].HeaderText = "Tab PK";
				pdg.Columns["CampoPK"].HeaderText = "Campo PK";
				pdg.Columns["TabelaFK"].HeaderText = "Tab FK";
				pdg.Columns["CampoFK"].HeaderText = "Campo FK";

				// Join mode is chosen only when neither other mode applies and this data source
				// already has joins.
				rbMultipleTables.Checked = (!rbSQLQuery.Checked && !rbOneTable.Checked && pdg.Rows.Count > 0);
			}

			// Second call applies the final mode: it shows or hides the join panel and resizes the
			// form.
			rbOneTable_CheckedChanged(null, null);
		}

		/// <summary>
		/// Fills the schema list from the NAME column and leaves nothing selected, so no tables
		/// load until a schema is picked. The finally block restores isLoading and the cursor even
		/// when the call throws; the exception still reaches the caller.
		/// </summary>
		private void LoadSchemas()
		{
			isLoading = true;
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				DataTable schemas = ETLDataUtils.GetSchemas(this.WindowsProcTools, _connectionFile);
				lbSchemas.DataSource = schemas;
				lbSchemas.DisplayMember = "NAME";
				lbSchemas.ValueMember = "NAME";
				lbSchemas.SelectedIndex = -1;
			}
			finally
			{
				isLoading = false;
				Cursor.Current = Cursors.Default;
			}
		}

		private void LoadSchemaTables()
		{
			string schema = String.Empty;
			if ((lbSchemas.Items.Count > 0) && (lbSchemas.SelectedIndex != -1))
				schema = lbSchemas.GetItemText(lbSchemas.SelectedItem);

			// Clears the old field list first. The cast relies on LoadTableColumns having bound a
			// DataTable there.
			if (pwListBox_Origem_Campos.Items.Count > 0)
				((DataTable)(pwListBox_Origem_Campos.DataSource)).Clear();
			isLoading = true;
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				DataTable tables = ETLDataUtils.GetDatabaseSchema(this.WindowsProcTools, _connectionFile, schema);
				pwListBox_Origem_Tabelas.DataSource = tables;
				pwListBox_Origem_Tabelas.DisplayMember = "TABLE_NAME";
				pwListBox_Origem_Tabelas.SelectedIndex = -1;
			}
			finally
			{
				isLoading = false;
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Fields are listed only outside one-table mode, where they feed the PK/FK buttons; in
		/// one-table mode the field list is just emptied. Nothing happens when no table is
		/// selected.
		/// </summary>
		private void LoadTableColumns()
		{
			string tableName = String.Empty;
			pwListBox plb = pwListBox_Origem_Tabelas;
			if (plb.SelectedItems.Count > 0)
			{
				tableName = plb.GetItemText(plb.SelectedItem);

				if (rbOneTable.Checked)
				{
					if (pwListBox_Origem_Campos.Items.Count > 0)
						((DataTable)(pwListBox_Origem_Campos.DataSource)).Clear();
				}
				else
				{
					try
					{
						ETLDatabaseType dbType = (ETLDatabaseType)Enum.Parse(typeof(ETLDatabaseType), ETLDataUtils.GetDatabaseTypeFromConnection(this.WindowsProcTools, _connectionFile));

						string schema = String.Empty;
						if ((lbSchemas.Items.Count > 0) && (lbSchemas.SelectedIndex != -1))
							schema = lbSchemas.GetItemText(lbSchemas.SelectedItem);

						isLoading = true;
						Cursor.Current = Cursors.WaitCursor;
						try
						{
							DataTable columns = ETLDataUtils.GetTableSchema(this.WindowsProcTools, _connectionFile, tableName, schema);
							pwListBox_Origem_Campos.DataSource = columns;
							pwListBox_Origem_Campos.DisplayMember = "COLUMN_NAME";
						}
						finally
						{
							isLoading = false;
							Cursor.Current = Cursors.Default;
						}
						// Runs after isLoading is cleared, so the Campos handler fires and
						// disables PK/FK until a field is chosen.
						pwListBox_Origem_Campos.SelectedIndex = -1;
					}
					catch (Exception e)
					{
						// Unlike the failure in Load, this error only shows a message and keeps
						// the form open.
						WindowsProcTools.ShowMessage("Erro na conexão" + Environment.NewLine +
							"Detalhes: " + e.Message + Environment.NewLine +
							"Verifique os dados e tente novamente." + Environment.NewLine,
							Zallavel.Software.Framework.Windows.Forms.Components.MessageType.Information);
					}
				}
			}
		}

		private void CriaçãoDeView_Activated(object sender, EventArgs e)
		{

            // Recenters on the primary screen's working area every time the form is activated. For
            // example, a 1920-pixel-wide area and a 743-pixel form give Left = 588.
            Left = (Screen.PrimaryScreen.WorkingArea.Width - Width) / 2;
            Top = (Screen.PrimaryScreen.WorkingArea.Height - Height) / 2;

			EnableButtons();
		}

		private void pwButton_CriaçãoDeView_Cancelar_Click(object sender, EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}

		private void pwButton_CriaçãoDeView_Aceitar_Click(object sender, EventArgs e)
		{
			// Outputs are reset before validation, so an early return leaves SchemaName and
			// TableName empty. In join mode they stay empty even on OK.
			_schemaName = String.Empty;
			_tableName = String.Empty;
			_distinct = cbDistinct.Checked;
			pwListBox plb;
			if (rbOneTable.Checked)
			{
				// A schema is required only when the schema list has entries, which in Load
				// happens only for SQL Server.
				if ((lbSchemas.Items.Count > 0) && (lbSchemas.SelectedItems.Count == 0))
				{
					WindowsProcTools.ShowMessage("É necessário escolher um schema.",
						Zallavel.Software.Framework.Windows.Forms.Components.MessageType.Information);
					return;
				}
				plb = this.pwListBox_Origem_Tabelas;
				if (plb.SelectedItems.Count == 0)
				{
					WindowsProcTools.ShowMessage("É necessário escolher uma tabela.",
						Zallavel.Software.Framework.Windows.Forms.Components.MessageType.Information);
					return;
				}
				if (lbSchemas.Items.Count > 0)
					_schemaName = lbSchemas.GetItemText(lbSchemas.SelectedItem);
				_tableName = plb.GetItemText(plb.SelectedItem);
			}
			else if (rbMultipleTables.Checked)
			{
				if (pwDataGridView_Joins_Joins.Rows.Count == 0)
				{
					WindowsProcTools.ShowMessage("É necessário criar pelo menos um join.",
						Zallavel.Software.Framework.Windows.Forms.Components.MessageType.Information);
					return;
				}
			}
			else if (rbSQLQuery.Checked)
			{
				if (mSQLQuery.Text.Trim() == String.Empty)
				{
					WindowsProcTools.ShowMessage("É necessário informar a consulta SQL.",
						Zallavel.Software.Framework.Windows.Forms.Components.MessageType.Information);
					return;
				}
				String msg = null;
				// The query is checked against the database before being accepted; msg receives
				// the error text.
				if (!ETLDataUtils.ValidateSQLQuery(this.WindowsProcTools, _connectionFile, mSQLQuery.Text, ref msg))
				{
					WindowsProcTools.ShowMessage("Consulta SQL inválida. Ocorreu o seguinte erro: " + Environment.NewLine + msg,
						Zallavel.Software.Framework.Windows.Forms.Components.MessageType.Information);
					return;
				}

				_tableName = mSQLQuery.Text;
			}
			else
			{
				WindowsProcTools.ShowMessage("É necessário informar o tipo de origem dos dados.",
					Zallavel.Software.Framework.Windows.Forms.Components.MessageType.Information);
				return;
			}
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		private void lbSchemas_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (isLoading)
				return;
			// A deselection is ignored while schemas exist. With an empty list, tables load with
			// an empty schema.
			if ((lbSchemas.Items.Count > 0) && (lbSchemas.SelectedIndex == -1))
				return;
			LoadSchemaTables();
		}

		private void pwListBox_Origem_Tabelas_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (isLoading)
				return;
			LoadTableColumns();
			EnableButtons();
		}

		private void pwListBox_Origem_Campos_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (isLoading)
				return;
			// PK and FK can only be captured while a field is selected.
			pwButton_Joins_FK.Enabled = pwListBox_Origem_Campos.SelectedItems.Count > 0;
			pwButton_Joins_PK.Enabled = pwButton_Joins_FK.Enabled;
		}

		private void pwButton_Joins_PK_Click(object sender, EventArgs e)
		{
			// The table is prefixed with the selected schema, for example "dbo" and "Orders"
			// become "dbo.Orders". This is the same text that is compared and stored in the join.
			string schema = String.Empty;
			if ((lbSchemas.Items.Count > 0) && (lbSchemas.SelectedIndex != -1))
				schema = lbSchemas.GetItemText(lbSchemas.SelectedItem) + ".";

			string tabela = schema + pwListBox_Origem_Tabelas.GetItemText(pwListBox_Origem_Tabelas.SelectedItem);
			string campo = pwListBox_Origem_Campos.GetItemText(pwListBox_Origem_Campos.SelectedItem);

			// Refuses a PK identical to the FK already captured, both table and field.
			if (pwTextBox_Joins_FKTabela.Text == tabela && pwTextBox_Joins_FKCampo.Text == campo)
			{
				WindowsProcTools.ShowMessage("A tabela e o campo para PK e para FK não podem ser iguais.",
					Zallavel.Software.Framework.Windows.Forms.Components.MessageType.Information);
				return;
			}
			pwTextBox_Joins_PKTabela.Text = tabela;
			pwTextBox_Joins_PKCampo.Text = campo;
			AllowAdicionarJoin();
		}

		private void pwButton_Joins_FK_Click(object sender, EventArgs e)
		{
			// Mirror of the PK handler, writing the FK boxes instead.
			string schema = String.Empty;
			if ((lbSchemas.Items.Count > 0) && (lbSchemas.SelectedIndex != -1))
				schema = lbSchemas.GetItemText(lbSchemas.SelectedItem) + ".";

			string tabela = schema + pwListBox_Origem_Tabelas.GetItemText(pwListBox_Origem_Tabelas.SelectedItem);
			string campo = pwListBox_Origem_Campos.GetItemText(pwListBox_Origem_Campos.SelectedItem);

			if (pwTextBox_Joins_PKTabela.Text == tabela && pwTextBox_Joins_PKCampo.Text == campo)
			{
				WindowsProcTools.ShowMessage("A tabela e o campo para FK e para PK não podem ser iguais.",
					Zallavel.Software.Framework.Windows.Forms.Components.MessageType.Information);
				return;
			}
			pwTextBox_Joins_FKTabela.Text = tabela;
			pwTextBox_Joins_FKCampo.Text = campo;
			AllowAdicionarJoin();
		}

		private void pwButton_Joins_Adicionar_Click(object sender, EventArgs e)
		{
			// All four boxes and a join type are required. If the type is missing, the combo's
			// dropdown is opened to point to it.
			if (!(!string.IsNullOrEmpty(pwTextBox_Joins_PKTabela.Text) && !string.IsNullOrEmpty(pwTextBox_Joins_PKCampo.Text)
				&& !string.IsNullOrEmpty(pwTextBox_Joins_FKTabela.Text) && !string.IsNullOrEmpty(pwTextBox_Joins_FKCampo.Text))
				|| pwComboBox_Joins_TipoDeJoin.SelectedIndex == -1)
			{
				WindowsProcTools.ShowMessage("É necessário especificar todos os quatro campos: tabela e campo para PK e FK!" + Environment.NewLine +
					"E também um tipo de join.",
					Zallavel.Software.Framework.Windows.Forms.Components.MessageType.Information);
				pwComboBox_Joins_TipoDeJoin.DroppedDown = (pwComboBox_Joins_TipoDeJoin.SelectedIndex == -1);
				return;
			}

			DataTable joinTable = _mainDataSet.Tables["Join"];

			DataView dvJoin = new DataView(joinTable);
			// Duplicate check on all six values. Single quotes are doubled to fit RowFilter's
			// quoted literals, for example O'Brien becomes 'O''Brien'.
			dvJoin.RowFilter = string.Format("fonteDeDadosJoinIdFK = '{0}' AND Tipo = '{1}' AND TabelaPK = '{2}' AND CampoPK = '{3}' AND TabelaFK = '{4}' AND CampoFK = '{5}'",
				_dataSourceId, pwComboBox_Joins_TipoDeJoin.SelectedItem.ToString().Replace("'", "''"),
				pwTextBox_Joins_PKTabela.Text.Replace("'", "''"), pwTextBox_Joins_PKCampo.Text.Replace("'", "''"),
				pwTextBox_Joins_FKTabela.Text.Replace("'", "''"), pwTextBox_Joins_FKCampo.Text.Replace("'", "''"));
			if (dvJoin.Count > 0)
			{
				WindowsProcTools.ShowMessage("Este join já foi acrescentado e não pode ser repetido!",
					Zallavel.Software.Framework.Windows.Forms.Components.MessageType.Information);
			}
			else
			{
				// Id and SelfID are not assigned here; they take whatever the Join table's columns
				// provide.
				DataRow joinRow = joinTable.NewRow();
				joinRow["fonteDeDadosJoinIdFK"] = _dataSourceId;
				joinRow["Tipo"] = pwComboBox_Joins_TipoDeJoin.SelectedItem.ToString();
				joinRow["TabelaPK"] = pwTextBox_Joins_PKTabela.Text;
				joinRow["CampoPK"] = pwTextBox_Joins_PKCampo.Text;
				joinRow["TabelaFK"] = pwTextBox_Joins_FKTabela.Text;
				joinRow["CampoFK"] = pwTextBox_Joins_FKCampo.Text;
				joinTable.Rows.Add(joinRow);
				pwDataGridView_Joins_Joins.Refresh();

				// Clearing the boxes makes EnableButtons disable Adicionar until a new PK/FK pair
				// is captured.
				pwTextBox_Joins_PKTabela.Text = String.Empty;
				pwTextBox_Joins_PKCampo.Text = String.Empty;
				pwTextBox_Joins_FKTabela.Text = String.Empty;
				pwTextBox_Joins_FKCampo.Text = String.Empty;

				EnableButtons();
			}
		}

		private void pwButton_Joins_Remover_Click(object sender, EventArgs e)
		{
			// The row is found through the hidden Id column, whose value is cast to int. A DataRow
			// in the Added state is removed outright by Delete; others are marked Deleted in the
			// data set.
			if (pwDataGridView_Joins_Joins.Rows.GetRowCount(DataGridViewElementStates.Selected) > 0)
			{
				DataView dv = new DataView(_mainDataSet.Tables["Join"]);
				dv.RowFilter = string.Format("Id = {0}",
					(int)(pwDataGridView_Joins_Joins.SelectedRows[0].Cells["Id"].Value));
				if (dv.Count > 0)
					dv[0].Delete();
				else
				{
					WindowsProcTools.ShowMessage("Não foi possível localizar o registro a ser apagado!",
						Zallavel.Software.Framework.Windows.Forms.Components.MessageType.Information);
					return;
				}
				EnableButtons();
			}
		}

		private void pwButton_Joins_RemoverTodos_Click(object sender, EventArgs e)
		{
			if (WindowsProcTools.ShowMessage("Tem certeza que deseja apagar todos os joins?",
				Zallavel.Software.Framework.Windows.Forms.Components.MessageType.YesNo) == DialogResult.Yes)
			{
				// Targets every join of this data source, not just the rows visible or selected in
				// the grid.
				DataView dv = new DataView(_mainDataSet.Tables["Join"]);
				dv.RowFilter = string.Format("fonteDeDadosJoinIdFK = {0}", _dataSourceId);

				if (dv.Count > 0)
				{
					foreach (DataRowView drv in dv)
						drv.Delete();
				}
				else
				{
					WindowsProcTools.ShowMessage("Não foi possível localizar o(s) registro(s) a ser(em) apagado(s)!",
						Zallavel.Software.Framework.Windows.Forms.Components.MessageType.Information);
					return;
				}
				EnableButtons();
			}
		}

		/// <summary>
		/// Adicionar is enabled only when all four PK/FK boxes have text; the join type is checked
		/// later, on click.
		/// </summary>
		private void AllowAdicionarJoin()
		{
			pwButton_Joins_Adicionar.Enabled = !string.IsNullOrEmpty(pwTextBox_Joins_PKTabela.Text) && !string.IsNullOrEmpty(pwTextBox_Joins_PKCampo.Text)
				&& !string.IsNullOrEmpty(pwTextBox_Joins_FKTabela.Text) && !string.IsNullOrEmpty(pwTextBox_Joins_FKCampo.Text);
		}

		private void EnableButtons()
		{
			// Counts the grid rows, that is, only the joins passing this data source's filter.
			bool hasJoins = pwDataGridView_Joins_Joins.Rows.Count > 0;
			AllowAdicionarJoin();
			pwButton_Joins_Remover.Enabled = pwDataGridView_Joins_Joins.Rows.GetRowCount(DataGridViewElementStates.Selected) > 0;
			pwButton_Joins_RemoverTodos.Enabled = hasJoins;
		}

		/// <summary>
		/// Enables OK when the current mode has its required input: at least one join, non-blank
		/// SQL, or a selected table.
		/// </summary>
		private void pwButton_CriaçãoDeView_Aceitar_Enable()
		{
			pwButton_CriaçãoDeView_Aceitar.Enabled = (rbMultipleTables.Checked && pwDataGridView_Joins_Joins.Rows.Count > 0) ||
				(rbSQLQuery.Checked && mSQLQuery.Text.Trim() != String.Empty) ||
				(rbOneTable.Checked && pwListBox_Origem_Tabelas.SelectedIndex != -1);
		}

		#endregion

		public override string GetTransactionDescription()
		{
			return "Criação de view";
		}

		/// <summary>
		/// Shared by all three radio buttons. A switch raises CheckedChanged on both the old and
		/// the new button, so it runs twice; every step only adds or removes pages when needed and
		/// is safe to repeat.
		/// </summary>
		private void rbOneTable_CheckedChanged(object sender, EventArgs e)
		{
			pnlJoins.Visible = rbMultipleTables.Checked;
			cbDistinct.Visible = rbOneTable.Checked;

			if (rbSQLQuery.Checked)
			{
				if (tcDatabase.TabPages.Contains(tpSchemas))
					tcDatabase.TabPages.Remove(tpSchemas);
				if (tcDatabase.TabPages.Contains(tpTables))
					tcDatabase.TabPages.Remove(tpTables);
				if (!tcDatabase.TabPages.Contains(tpSQLQuery))
					tcDatabase.TabPages.Add(tpSQLQuery);
			}
			else
			{
				if (!tcDatabase.TabPages.Contains(tpSchemas))
					tcDatabase.TabPages.Add(tpSchemas);
				if (!tcDatabase.TabPages.Contains(tpTables))
					tcDatabase.TabPages.Add(tpTables);
				if (tcDatabase.TabPages.Contains(tpSQLQuery))
					tcDatabase.TabPages.Remove(tpSQLQuery);
			}

			// Hidden when no mode is checked, which can happen on load with an empty TableName and
			// no joins.
			tcDatabase.Visible = (rbOneTable.Checked || rbMultipleTables.Checked || rbSQLQuery.Checked);

			if (pnlJoins.Visible)
			{
				pnlJoins.Enabled = !rbOneTable.Checked;
				pwListBox_Origem_Campos.Enabled = !rbOneTable.Checked;
				pwLabel_Origem_Campos.Enabled = !rbOneTable.Checked;
				if (rbOneTable.Checked)
				{
					pwTextBox_Joins_PKTabela.Text = String.Empty;
					pwTextBox_Joins_PKCampo.Text = String.Empty;
					pwTextBox_Joins_FKTabela.Text = String.Empty;
					pwTextBox_Joins_FKCampo.Text = String.Empty;
					pwComboBox_Joins_TipoDeJoin.SelectedIndex = -1;
					if (pwListBox_Origem_Campos.Items.Count > 0)
						((DataTable)(pwListBox_Origem_Campos.DataSource)).Clear();
				}
				else
					LoadTableColumns();
				EnableButtons();
				// Grows by the join panel height only from the base height, for example 366 + 327
				// = 693. Any other height is left as it is.
				if (this.Height == FormOriginalHeight)
					this.Height = this.Height + FormPainelExtraHeight;
			}
			else
			{
				if (this.Height == (FormOriginalHeight + FormPainelExtraHeight))
					this.Height = this.Height - FormPainelExtraHeight;
			}
		}

		/// <summary>
		/// Runs the same validation as OK but only reports the result; the form stays open.
		/// </summary>
		private void btnTestQuery_Click(object sender, EventArgs e)
		{
			if (mSQLQuery.Text.Trim() == String.Empty)
			{
				WindowsProcTools.ShowMessage("É necessário informar a consulta SQL.",
					Zallavel.Software.Framework.Windows.Forms.Components.MessageType.Information);
				return;
			}
			String msg = null;
			if (ETLDataUtils.ValidateSQLQuery(this.WindowsProcTools, _connectionFile, mSQLQuery.Text, ref msg))
				WindowsProcTools.ShowMessage("Consulta realizada com sucesso",
					Zallavel.Software.Framework.Windows.Forms.Components.MessageType.OK);
			else
				WindowsProcTools.ShowMessage("Consulta SQL inválida. Ocorreu o seguinte erro: " + Environment.NewLine + msg,
					Zallavel.Software.Framework.Windows.Forms.Components.MessageType.Information);
		}

		private void tcDatabase_SelectionChanged(object sender, EventArgs e)
		{

		}
	}
}
