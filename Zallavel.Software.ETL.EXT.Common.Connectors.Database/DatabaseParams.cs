/*
 * Backs a panel where a database source or target is configured, moving its settings between a
 * shared DataRow and the controls. SetParametersData loads the row into fields and controls and
 * tests the connection, Load fills the connection list from the application server, and
 * GetParametersData writes the current state back. GetFieldsList turns the row into a field list
 * (table, field, type, size) by reading schema or query columns through ETLDataUtils. The check
 * boxes and buttons enable one another in a chain driven by the CheckedChanged, TextChanged and
 * SelectedIndexChanged handlers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Zallavel.Software.ETL.EXT.Common.Extracao;
using Zallavel.Software.Framework.BaseClasses;
using Zallavel.Software.Framework.Windows.Classes.Components;
using Zallavel.Software.Framework.Windows.Forms.BaseForms;
using Zallavel.Software.Framework.Windows.Forms.Components;
using Zallavel.Software.Framework.Windows.Forms.BaseInterfaces;

namespace Zallavel.Software.ETL.EXT.Common.Connectors.Database
{
    /// <summary>
    /// Classe Responsável por controlar a interface do cliente para origem ou destino deste tipo.
    /// </summary>
    public partial class DatabaseParams : ETLBaseConnectorParams
    {
        /// <summary>
        /// Id of the data source row, kept for the view-building dialog.
        /// </summary>
        int _dataSourceId;
        /// <summary>
        /// Chosen table, "schema.table" or a SQL query; empty means none chosen yet.
        /// </summary>
        string _tableName;
        bool _distinct;
        bool _isOrigin;
        /// <summary>
        /// The row and its DataSet are stored by SetParametersData; ValidateParameters reads join
        /// child rows from _sourceRow, and the view dialog works on _mainDataSet.
        /// </summary>
        DataRow _sourceRow;
        DataSet _mainDataSet;
        /// <summary>
        /// Connection value read from the row; StringConnection falls back to it while the combo
        /// list is empty.
        /// </summary>
        string _stringConnection;

        /// <summary>
        /// Candidate names of the type column in schema tables from different providers;
        /// FillResultTable picks the first one present.
        /// </summary>
        const string TypeColumnGeneral = "TYPE_NAME";
        const string TypeColumnSQLServer = "DATA_TYPE";
        const string TypeColumnOracle = "DATATYPE";
        const string TypeColumnDB2 = "DATA_TYPE_NAME";

        /// <summary>
        /// Candidate names of the size column, matched the same way as the type names.
        /// </summary>
        const string SizeColumnGeneral = "CHARACTER_MAXIMUM_LENGTH";
        const string SizeColumnSQLServer = "COLUMN_SIZE";
        const string SizeColumnOracle = "LENGTH";

        /// <summary>
        /// Construtor padrão.
        /// </summary>
        public DatabaseParams()
            : this(null)
        {
        }

        /// <summary>
        /// Construtor com parametro Form base para os parametros de extração para banco de dados.
        /// </summary>
        /// <param name="parentForm">Formulario base do banco de dados para extração.</param>
        public DatabaseParams( BasicTransaction parentForm )
            : base(parentForm)
        {
            // Controls must exist before any property below reads or writes them.
            InitializeComponent();

            // An empty table name is written back as DBNull by GetParametersData and counts as "no
            // table chosen" in ValidateParameters.
            _tableName = string.Empty;
            _distinct = false;
        }

        /// <summary>
        /// Batch identifier field name, stored as BD_GUIDField.
        /// </summary>
        string GUIDField
        {
            get
            {
                return edtCampoGUID.InternalEdit.Text;
            }
            set
            {
                edtCampoGUID.InternalEdit.Text = value;
             }
        }

        /// <summary>
        /// Processing control field name, stored as BD_ControlField; it is only editable when both
        /// check boxes are ticked.
        /// </summary>
        string ControlField
        {
            get
            {
                return edtCampoControle.InternalEdit.Text;
            }
            set
            {
                edtCampoControle.InternalEdit.Text = value;
            }
        }

        /// <summary>
        /// Setting this raises CheckedChanged when the value changes, which cascades to the
        /// dependent controls.
        /// </summary>
        bool UsarControleLote
        {
            get
            {
                return cbxControleLote.Checked;
            }
            set
            {
                cbxControleLote.Checked = value;
            }

        }

        bool UsarControleRegsMortos
        {
            get
            {
                return cbxControleRegsMortos.Checked;
            }
            set
            {
                cbxControleRegsMortos.Checked = value;
            }
        }

        public override bool SupportsFilters()
        {
            return true;
        }

        ///<summary>
        /// Propriedade que permite obter a string de conexão utilizada pelo connector para db
        /// </summary>
        public string StringConnection
        {
            get
            {
                // With DropDownList style, Text is the selected item, or empty when nothing is
                // selected, so an unmatched stored value yields an empty connection once the list
                // is filled.
                if (cmbFileConn.Items.Count > 0)
                    return cmbFileConn.Text;
                else
                    return _stringConnection;
            }
        }

        public override bool SupportsMultipleResultSets( bool isSource )
        {
            // A fresh connector is built only to ask which side supports multiple result sets.
            ETLDatabaseConnector conn = new ETLDatabaseConnector();
            if (isSource)
                return conn.SupportsMultipleResultSetsSource();
            else
                return conn.SupportsMultipleResultSetsTarget();
        }

        /// <summary>
        /// Maps a provider schema table onto the result table, one row per column, with Filtrada
        /// reset to false.
        /// </summary>
        void FillResultTable(DataTable origin, DataTable destination)
        {
            //Definição das colunas que contém as informações tipo e tamanho da tabela origem
            string typeColumn;
            // Order matters when several names exist: DATA_TYPE_NAME is checked before DATA_TYPE,
            // so a table carrying both uses DATA_TYPE_NAME. With no match the general name is
            // still used, so origin must carry it or the row indexer throws.
            if (origin.Columns.Contains(TypeColumnGeneral))
                typeColumn = TypeColumnGeneral;
            else if (origin.Columns.Contains(TypeColumnDB2))
                typeColumn = TypeColumnDB2;
            else if (origin.Columns.Contains(TypeColumnSQLServer))
                typeColumn = TypeColumnSQLServer;
            else if (origin.Columns.Contains(TypeColumnOracle))
                typeColumn = TypeColumnOracle;
            else
                typeColumn = TypeColumnGeneral;

            string sizeColumn;
            // COLUMN_SIZE wins over LENGTH; otherwise CHARACTER_MAXIMUM_LENGTH is read.
            if (origin.Columns.Contains(SizeColumnSQLServer))
                sizeColumn = SizeColumnSQLServer;
            else if (origin.Columns.Contains(SizeColumnOracle))
                sizeColumn = SizeColumnOracle;
            else
                sizeColumn = SizeColumnGeneral;

            foreach (DataRow drow in origin.Rows)
            {
                DataRow newRow = destination.NewRow();
                newRow["Tabela"] = drow["TABLE_NAME"];
                newRow["Campo"] = drow["COLUMN_NAME"];
                newRow["Filtrada"] = false;
                newRow["Tipo"] = drow[typeColumn];
                newRow["Tamanho"] = drow[sizeColumn];
                destination.Rows.Add(newRow);
            }

        }

        // Copia simples entre tabelas quando os parametros tem a mesma estrutura
        void CopyDataToResultTable(DataTable origin, DataTable destination)
        {

            // Copies by destination column name, so origin must contain every destination column;
            // extra origin columns are ignored.
            foreach (DataRow drow in origin.Rows)
            {
                DataRow newRow = destination.NewRow();
                foreach (DataColumn dc in destination.Columns)
                    newRow[dc.ColumnName] = drow[dc.ColumnName];
                destination.Rows.Add(newRow);
            }

        }

        public override DataTable GetFieldsList(DataRow drSource)
        {
            // The base call supplies the result table whose Tabela, Campo, Filtrada, Tipo and
            // Tamanho columns are filled below.
            DataTable resultTable = base.GetFieldsList(drSource);

            bool isOrigin = Convert.ToBoolean(drSource["OrigemDestino"]);
            string dbTable = Convert.ToString(drSource["BD_Tabela"]);
            string connectionFile = Convert.ToString(drSource["BD_ConnectionFile"]);

            ETLDatabaseType dbType = ETLDatabaseType.SQLServer;
            string DBConnectionString = string.Empty;
            string dbName = string.Empty;
            // Without a connection file the connection string is built from the row's server,
            // database, type and decrypted credentials; with a file the database type comes from
            // the file instead.
            if (connectionFile == string.Empty)
            {
                string server = Convert.ToString(drSource["BD_Servidor"]);
                string userName = Zallavel.Software.Framework.BaseClasses.Utils.Decrypt(Convert.ToString(drSource["BD_Usuário"]));
                string senha = Zallavel.Software.Framework.BaseClasses.Utils.Decrypt(Convert.ToString(drSource["BD_Senha"]));
                dbName = Convert.ToString(drSource["BD_BancoDeDados"]);
                dbType = ConnectorConsts.GetDatabaseType(Convert.ToString(drSource["BD_Tipo"]));

                DBConnectionString = ETLDataUtils.BuildConnectionString(dbType, server, dbName, userName, senha);
            }
            else
            {
                dbType = (ETLDatabaseType)Enum.Parse(typeof(ETLDatabaseType), ETLDataUtils.GetDatabaseTypeFromConnection(((StandardTransaction)DataSourceForm).WindowsProcTools, connectionFile));

                // A table value holding both SELECT and FROM, in any case, is a query and must not
                // be split at its dots.
                bool isQuery = !string.IsNullOrEmpty(dbTable) && dbTable.ToUpper().Contains("SELECT") && dbTable.ToUpper().Contains("FROM");
                // Splits "db.table" at the first dot; the post-increment moves the index past the
                // dot. Example: "dbo.Clientes" gives index 3, dbName "dbo", then Substring(4, 8)
                // gives "Clientes".
                if (!string.IsNullOrEmpty(dbTable) && dbTable.Contains(".") && !isQuery)
                {
                    int separatorIndex = dbTable.IndexOf('.');
                    dbName = dbTable.Substring(0, separatorIndex++);
                    dbTable = dbTable.Substring(separatorIndex, dbTable.Length - separatorIndex);
                }
            }



            // An origin with no table is built from joins: every distinct table named as PK or FK
            // side is looked up once. Example: joins (dbo.A, dbo.B) and (dbo.B, dbo.C) yield three
            // lookups for A, B and C.
            if (isOrigin && dbTable == string.Empty)//Origem de dados joins FonteDeDadosJoin.
            {
                List<string> TablesNames = new List<string>();
                foreach (DataRow jrow in drSource.GetChildRows("FonteDeDadosJoin"))
                {
                    string tablePkName = Convert.ToString(jrow["TabelaPK"]);
                    if (!TablesNames.Contains(tablePkName))
                        TablesNames.Add(tablePkName);

                    string tableFkName = Convert.ToString(jrow["TabelaFK"]);
                    if (!TablesNames.Contains(tableFkName))
                        TablesNames.Add(tableFkName);
                }

                foreach (string tableName in TablesNames)
                {
                    string schemaName = dbName;
                    string realTableName = tableName;

                    // A qualified join table name overrides dbName with its own schema.
                    if ((tableName.Contains(".")))
                    {
                        int separatorIndex = tableName.IndexOf('.');
                        schemaName = tableName.Substring(0, separatorIndex++);
                        realTableName = tableName.Substring(separatorIndex, tableName.Length - separatorIndex);
                    }

                    FillTableWithSchema(resultTable, connectionFile, dbType, DBConnectionString, schemaName, realTableName);
                }
            }
            else
            {
                // Only a value with neither SELECT nor FROM is treated as a comma-separated table
                // list; each name is looked up with the same dbName. Example: "A,B" gives two
                // lookups.
                if (!dbTable.ToUpper().Contains("SELECT") && !dbTable.ToUpper().Contains("FROM"))
                {
                    string[] tables = dbTable.Split(',');
                    foreach (string dbTableToSplit in tables)
                    {
                        FillTableWithSchema(resultTable, connectionFile, dbType, DBConnectionString, dbName, dbTableToSplit);
                    }
                }
                else
                {
                    FillTableWithSchema(resultTable, connectionFile, dbType, DBConnectionString, dbName, dbTable);
                }
            }
            return resultTable;
        }

        /// <summary>
        /// Appends one result row per column of tableName, choosing among three sources: a columns
        /// query when there is no connection file, the result set's own columns for a query, or the
        /// provider schema for a table.
        /// </summary>
        private void FillTableWithSchema(DataTable tableToFill, string connectionFile, ETLDatabaseType DBType, string ConnectionString, string databaseName, string tableName)
        {
            DataTable dbColumns = new DataTable();
            try
            {

                if (connectionFile == string.Empty)
                {
                    // The query built here returns columns already named like the result table,
                    // which is why a plain copy suffices.
                    string selectColumns = ConnectorConsts.GetSelectColumnsExt(DBType, databaseName, tableName);

                    dbColumns = ETLDataUtils.Select(((StandardTransaction)DataSourceForm).WindowsProcTools, DBType, ConnectionString, selectColumns);

                    CopyDataToResultTable(dbColumns, tableToFill);
                }
                else
                {
                    // Only a value starting with SELECT (any case) counts as a query here; each
                    // result column becomes a row under the fixed table name CONSULTA_SQL, with
                    // its .NET type name and size 0.
                    if (tableName.Length >= 6 && tableName.Substring(0, 6).ToUpper() == "SELECT")
                    {
                        DataTable result = ETLDataUtils.Select(((StandardTransaction)DataSourceForm).WindowsProcTools, connectionFile, tableName);
                        foreach (DataColumn dc in result.Columns)
                        {
                            DataRow newRow = tableToFill.NewRow();
                            newRow["Tabela"] = "CONSULTA_SQL";
                            newRow["Campo"] = dc.ColumnName;
                            newRow["Filtrada"] = false;
                            newRow["Tipo"] = dc.DataType.ToString();
                            newRow["Tamanho"] = 0;
                            tableToFill.Rows.Add(newRow);
                        }
                    }
                    else
                    {
                        dbColumns = ETLDataUtils.GetTableSchema(((StandardTransaction)DataSourceForm).WindowsProcTools, connectionFile, tableName, databaseName);

                        FillResultTable(dbColumns, tableToFill);
                    }

                }
            }
            finally
            {
                // The empty table created above is replaced on the paths that load schema, so the
                // table actually loaded is the one disposed here, even when a call throws.
                dbColumns.Dispose();
            }
        }

        public override void GetParametersData(DataRow drSource)
        {
            // Stores the combo selection when the list is filled, otherwise the value first
            // loaded.
            drSource["BD_ConnectionFile"] = StringConnection;
            drSource["BD_Distinct"] = _distinct;

            // DBNull is written first so an empty table name clears the column instead of storing
            // an empty string.
            drSource["BD_Tabela"] = DBNull.Value;
            if (_tableName != string.Empty)
                drSource["BD_Tabela"] = _tableName;

            drSource["BD_ControleLote"] = UsarControleLote;
            drSource["BD_ControleRegsMortos"] = UsarControleRegsMortos;
            drSource["BD_GUIDField"] = GUIDField;
            drSource["BD_ControlField"] =ControlField;
        }

        public override void SetParametersData(DataRow drSource)
        {
            // Caches row values used later by validation and the dialogs.
            _dataSourceId = Convert.ToInt32(drSource["Id"]);
            _isOrigin = Convert.ToBoolean(drSource["OrigemDestino"]);
            // Convert.ToString turns DBNull into an empty string, so a missing table reads as
            // empty and round-trips back to DBNull.
            _tableName = Convert.ToString(drSource["BD_Tabela"]);
            _distinct = ETLDataUtils.GetBooleanValue(drSource["BD_Distinct"]);
            _sourceRow = drSource;
            _mainDataSet = drSource.Table.DataSet;

            // Check boxes are set before the text fields because unchecking them blanks those
            // fields in their handlers; setting the texts afterwards keeps the loaded values.
            UsarControleLote = ETLDataUtils.GetBooleanValue(drSource["BD_ControleLote"]);
            UsarControleRegsMortos = ETLDataUtils.GetBooleanValue(drSource["BD_ControleRegsMortos"]);
            GUIDField = Convert.ToString(drSource["BD_GUIDField"]);
            ControlField = Convert.ToString(drSource["BD_ControlField"]);

            _stringConnection = Convert.ToString(drSource["BD_ConnectionFile"]);



            // An empty connection skips the test; a failing test only warns, the loaded values
            // stay in place.
            if (StringConnection != string.Empty)
                if (!TestDBConnection())
                    ((StandardTransaction)DataSourceForm).WindowsProcTools.ShowMessage("Não foi possível reconectar com o servidor." + Environment.NewLine + Environment.NewLine +
                                                                "Provavelmente esta extração foi criada utilizando um arquivo de conexão que não existe nesse servidor." + Environment.NewLine +
                                                                "Será necessário informar um arquivo de conexão válido.", MessageType.Error);

            // Called directly to sync the button and check box enabled state with the current
            // connection text.
            lbeConnection_TextChanged(lbeConnection, null);
        }

        /// <summary>
        /// Asks the application server for its connection list and adds each entry to the combo,
        /// then preselects the stored connection.
        /// </summary>
        private void SetFileConn()
        {
            BusinessObjectClientInfo cInfo = new BusinessObjectClientInfo();
            cInfo.BusinessServer = "Zallavel.Software.ETL.EXT.Servers.Extracao.ExtracaoObject.soap";
            IETLServer etlServer = WindowsProcTools.DoCheckApplicationServer<IETLServer>(cInfo);
            // Without a server the list cannot be built, and the exception stops the Load handler.
            if (etlServer == null) throw new ETLException("Não foi possivel obter a lista de conexões!");

            List<string> listConnFiles = etlServer.GetServerConnections();

            foreach (string connectionFile in listConnFiles)
            {
                cmbFileConn.Items.Add(connectionFile);
            }

            for (int i = 0; i < cmbFileConn.Items.Count; i++)
            {
                // Matches case-insensitively either the bare name or the name plus ".xml"; the
                // loop keeps going, so the last match wins. Example: item "conn1" matches a stored
                // "CONN1.xml". Setting SelectedIndex fires cmbFileConn_SelectedIndexChanged.
                if (cmbFileConn.Items[i].ToString().Equals(_stringConnection, StringComparison.InvariantCultureIgnoreCase) ||
                    string.Format("{0}.xml", cmbFileConn.Items[i]).Equals(_stringConnection, StringComparison.InvariantCultureIgnoreCase))
                    cmbFileConn.SelectedIndex = i;
            }
        }

        /// <summary>
        /// Resets every database column; the two control flags become false rather than DBNull.
        /// </summary>
        public override void ClearParametersData(DataRow drSource)
        {
            drSource["BD_Tipo"] = DBNull.Value;
            drSource["BD_Servidor"] = DBNull.Value;
            drSource["BD_BancoDeDados"] = DBNull.Value;
            drSource["BD_Usuário"] = DBNull.Value;
            drSource["BD_Senha"] = DBNull.Value;
            drSource["BD_ConnectionFile"] = DBNull.Value;
            drSource["BD_Tabela"] = DBNull.Value;
            drSource["BD_Distinct"] = DBNull.Value;
            drSource["BD_ControleLote"] = false;
            drSource["BD_ControleRegsMortos"] = false;
            drSource["BD_GUIDField"] = DBNull.Value;
            drSource["BD_ControlField"] = DBNull.Value;

            // Join rows belong to the database source, so they are marked deleted with the rest of
            // its settings.
            foreach (DataRow jrow in drSource.GetChildRows("FonteDeDadosJoin"))
                jrow.Delete();
        }

        public override bool ValidateParameters()
        {
            return ValidateParameters(true);
        }

        /// <summary>
        /// Checks the connection first, then, if asked, that a table or at least one join row
        /// exists; the first failure moves focus to its control and is shown as an error.
        /// </summary>
        public bool ValidateParameters(bool enforceTableName)
        {
            string msg = string.Empty;
            if (string.IsNullOrEmpty(StringConnection))
            {
                msg = "É necessário informar o arquivo de conexão";
                cmbFileConn.Focus();
            }
            else if (enforceTableName && _tableName == string.Empty &&
                _sourceRow.GetChildRows("FonteDeDadosJoin").Length == 0)
            {
                msg = "É necessário escolher uma tabela";
                // Origins can also define a view, so their message says so.
                if (_isOrigin)
                    msg = "É necessário escolher uma tabela ou definir uma view.";
                pwButton_BD_CriarView.Focus();
            }

            if (msg != string.Empty)
            {
                ((StandardTransaction)DataSourceForm).WindowsProcTools.ShowMessage(msg, MessageType.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validates without requiring a table, so the connection can be tested before one is
        /// chosen.
        /// </summary>
        bool TestDBConnection()
        {
            if (!ValidateParameters(false))
                return false;

            // The wait cursor is restored in finally, whether the test returns or throws.
            Cursor = Cursors.WaitCursor;
            try
            {
                // Exceptions from the test become an error message and a false result instead of
                // leaving the handler.
                return ETLDataUtils.TestDatabaseConnection(((StandardTransaction)DataSourceForm).WindowsProcTools, StringConnection);
            }
            catch (Exception ex)
            {
                ((StandardTransaction)DataSourceForm).WindowsProcTools.ShowMessage("Erro na conexão" + Environment.NewLine +
                                "Detalhes: " + ex.Message + Environment.NewLine +
                                "Verfique o arquivo de conexão e tente novamente.", MessageType.Error);
                return false;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void pwButton_BD_TestarConexao_Click(object sender, EventArgs e)
        {
            if (TestDBConnection())
                ((StandardTransaction)DataSourceForm).WindowsProcTools.ShowMessage("Conexão realizada com sucesso", MessageType.Information);

        }

        private void pwButton_BD_CriarView_Click(object sender, EventArgs e)
        {
            // Both dialogs need a working connection, so a failed test aborts here.
            if (!TestDBConnection())
                return;

            if (_isOrigin)
            {
                using (DatabaseCreateView frmFonte = new DatabaseCreateView())
                {
                    string schemaName = string.Empty;
                    string tableName = _tableName;
                    // The current table is split into schema and name for the dialog unless it is
                    // a query.
                    if (!_tableName.ToUpper().Contains("SELECT") && _tableName.Contains("."))
                    {
                        int dotIndex = _tableName.IndexOf('.');
                        schemaName = _tableName.Substring(0, dotIndex++);
                        tableName = _tableName.Substring(dotIndex, _tableName.Length - dotIndex);
                    }

                    frmFonte.DoCreateTransaction();
                    frmFonte.DataSourceId = _dataSourceId;
                    frmFonte.MainDataSet = _mainDataSet;
                    frmFonte.SchemaName = schemaName;
                    frmFonte.TableName = tableName;
                    frmFonte.ConnectionFile = StringConnection;
                    frmFonte.Distinct = _distinct;

                    if (frmFonte.ShowDialog(DataSourceForm) == DialogResult.OK)
                    {
                        schemaName = frmFonte.SchemaName;
                        // Rebuilds "schema.table", or just the table when the dialog returns no
                        // schema.
                        _tableName = string.Format("{0}{1}", schemaName != string.Empty ? schemaName + "." : string.Empty, frmFonte.TableName);
                        _distinct = frmFonte.Distinct;

                        // AcceptChanges and RejectChanges act on the whole shared dataset, so
                        // every pending change in it, including any made through MainDataSet, is
                        // kept on OK or undone on cancel.
                        _mainDataSet.AcceptChanges();
                    }
                    else
                        _mainDataSet.RejectChanges();
                }
            }
            else if (!_isOrigin)
            {
                // Targets only pick an existing table; cancelling leaves _tableName as it was.
                using (DatabaseChooseTable frmTabela = new DatabaseChooseTable())
                {
                    frmTabela.DoCreateTransaction();

                    frmTabela.TableName = _tableName;
                    frmTabela.ConnectionFile = StringConnection;

                    if (frmTabela.ShowDialog(DataSourceForm) == DialogResult.OK)
                        _tableName = frmTabela.TableName;
                }
            }
        }

        private void DatabaseParams_Load(object sender, EventArgs e)
        {
            // Origins may build views, targets only pick tables.
            if (_isOrigin)
                pwButton_BD_CriarView.Text = "Escolher tabela/view";
            else
                pwButton_BD_CriarView.Text = "Escolher tabela";

            lbeConnection.InternalEdit.TextChanged += new EventHandler(lbeConnection_TextChanged);

            // Preselection uses _stringConnection, so it finds a match only if SetParametersData
            // stored one before Load ran.
            SetFileConn();
        }

        /// <summary>
        /// Propriedade que permite obter uma referencia de WindowsProcTools.
        /// </summary>
        public IWindowsProcTools WindowsProcTools
        {
            get
            {
                // Reached through ParentForm, which must be a StandardTransaction, unlike the
                // other calls that go through DataSourceForm.
                return ((StandardTransaction)ParentForm).WindowsProcTools;
            }
        }

        /// <summary>
        /// Enables testing, table choice and batch control only when the connection text is not
        /// blank after trimming.
        /// </summary>
        private void lbeConnection_TextChanged(object sender, EventArgs e)
        {
            pwButton_BD_TestarConexao.Enabled = !string.IsNullOrEmpty(lbeConnection.InternalEdit.Text.Trim());
            pwButton_BD_CriarView.Enabled = pwButton_BD_TestarConexao.Enabled;
            cbxControleLote.Enabled = pwButton_BD_TestarConexao.Enabled;
        }

        private void cmbFileConn_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same enabling rule as the text handler, driven by whether a list entry is selected.
            pwButton_BD_TestarConexao.Enabled = cmbFileConn.SelectedIndex > -1;
            pwButton_BD_CriarView.Enabled = pwButton_BD_TestarConexao.Enabled;
            cbxControleLote.Enabled = pwButton_BD_TestarConexao.Enabled;
        }

        private void cbxControleLote_CheckedChanged(object sender, EventArgs e)
        {
            // Batch control gates the dead-record box and the GUID field; the control field needs
            // both boxes ticked.
            cbxControleRegsMortos.Enabled = cbxControleLote.Checked;
            edtCampoGUID.Enabled = cbxControleLote.Checked;
            edtCampoControle.Enabled = cbxControleLote.Checked && cbxControleRegsMortos.Checked;

            if (!cbxControleLote.Checked)
            {
                // Unchecking cascades: clearing the dead-record box runs its handler, which blanks
                // the control field, and the GUID text is blanked here.
                cbxControleRegsMortos.Checked = false;
                edtCampoGUID.InternalEdit.Text = "";
            }
        }

        private void cbxControleRegsMortos_CheckedChanged(object sender, EventArgs e)
        {
            // Unticking clears the control field so no stale value is saved by GetParametersData.
            edtCampoControle.Enabled = cbxControleLote.Checked && cbxControleRegsMortos.Checked;

            if (!cbxControleRegsMortos.Checked)
            {
                edtCampoControle.InternalEdit.Text = "";
            }
        }
    }
}
