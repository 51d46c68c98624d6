/*
 * Edits the database settings of one data-source row in an extraction dataset, through the binding
 * source bdsFonteDados, and then describes that source's tables and columns. A host sets Position,
 * then DataSourceStage, which binds the dataset and picks or creates the row for that position,
 * and then calls InitControl. InitControl loads the connection files offered by the application
 * server and settles the query type. ValidateParameters checks the entries before moving on, and
 * GetNextUserControls picks the next screen from the chosen query type. GetFieldsList and
 * GetTables read the same row to report the chosen columns and tables. Nearly every member works
 * through CurrentFonteDados, so each one needs the binding source to have a current row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Zallavel.Software.ETL.EXT.Common.Extracao;
using System.Windows.Forms;
using Zallavel.Software.Framework.BaseClasses;
using Zallavel.Software.ETL.EXT.Common.Connectors.Database.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Zallavel.Software.Framework.Windows.Forms.Components;
using Zallavel.Software.Framework.Windows.Forms.BaseInterfaces;

namespace Zallavel.Software.ETL.EXT.Common.Connectors.Database.UserControls
{
    public partial class DatabaseConnParams : UserControl, IBaseConnector, IBaseControl
    {
        /// <summary>
        /// Holds the query type the row had when InitControl ran. ValidateParameters compares the
        /// radio choice with it. While it is empty, no comparison is made and nothing is cleared.
        /// </summary>
        private string stBdTipoInit;
        /// <summary>
        /// Backing field for WindowsProcTools, the helper used for server calls, database access
        /// and messages.
        /// </summary>
        private IWindowsProcTools _windowsProcTools;   

        /// <summary>
        /// Leaves WindowsProcTools null. It must be set through the property before InitControl,
        /// GetFieldsList or validation, because they all call through it.
        /// </summary>
        public DatabaseConnParams() 
        {
            InitializeComponent();
            
            stBdTipoInit = string.Empty;
        }

        public DatabaseConnParams(IWindowsProcTools windowsProcTools)
        {
            InitializeComponent();

            WindowsProcTools = windowsProcTools;
            stBdTipoInit = string.Empty;
        }

        /// <summary>
        /// Table and join choices belong to one query type. Example: the row started as "1" (table
        /// list) and the user picks "Consulta SQL", whose item value is "3". The values differ, so
        /// BD_Tabela and the join rows are cleared and the baseline is taken again from the row.
        /// The checks run after that.
        /// </summary>
        public bool ValidateParameters()
        {
            // Validar se houve mudança no parâmetro de tipo de consulta, se houve mudança
            // é necessário apagar as tabelas indenpendente da tela que o usuario selecionar
            // só poderá prosseguir se selecionar as tabelas corretamente.
            if (!string.IsNullOrEmpty(stBdTipoInit) && 
                stBdTipoInit != rdgTipoConsulta.Properties.Items[rdgTipoConsulta.SelectedIndex].Value.ToString())
            {
                ClearTables();
                stBdTipoInit = CurrentFonteDados.BD_Tipo;
            }

            return DoValidateParameters();
        }

        /// <summary>
        /// Resets every connection column to null or false and removes the tables and joins.
        /// ResumeBinding then lets the bound editors show the emptied row.
        /// </summary>
        public void ClearData()
        {
            CurrentFonteDados.SetBD_BancoDeDadosNull();
            CurrentFonteDados.SetBD_ConnectionFileNull();
            CurrentFonteDados.BD_ControleLote = false;
            CurrentFonteDados.BD_ControleRegsMortos = false;
            CurrentFonteDados.SetBD_ControlFieldNull();
            CurrentFonteDados.BD_Distinct = false;
            CurrentFonteDados.SetBD_GUIDFieldNull();
            CurrentFonteDados.SetBD_SenhaNull();
            CurrentFonteDados.SetBD_ServidorNull();
            CurrentFonteDados.SetBD_TipoNull();
            CurrentFonteDados.SetBD_UsuárioNull();
            
            ClearTables();
            bdsFonteDados.ResumeBinding();
        }

        /// <summary>
        /// GetJoinRows returns an array, so deleting inside the loop does not disturb the
        /// iteration. DataRow.Delete removes rows that were only added and marks the others as
        /// Deleted.
        /// </summary>
        private void ClearTables()
        {
            CurrentFonteDados.SetBD_TabelaNull();
            ExtracaoDataSet.JoinRow[] joinRows = CurrentFonteDados.GetJoinRows();
            foreach (DataRow row in joinRows)
                row.Delete();
        }

        /// <summary>
        /// Offline mode skips every check and returns true. Each later failing check overwrites msg
        /// and takes the focus, so only the last failure is shown. Example: no connection file
        /// chosen and batch control checked with an empty GUID field gives InfLote, with the focus
        /// on edtCampoGUID. The connection test runs only when no earlier message was set.
        /// </summary>
        public bool DoValidateParameters()
        {
            string msg = string.Empty;

            if (!WorkOffLine)
            {
                // Both the row's value and the combo must be filled. A stored file name that is
                // not in the server list leaves EditValue null and fails here.
                if (
                    string.IsNullOrEmpty(CurrentFonteDados.BD_ConnectionFile) || cmbFileConn.EditValue == null)
                {
                    msg = Resources.InfConnection;
                    cmbFileConn.Focus();
                }

                if (string.IsNullOrEmpty(msg) && !ETLDataUtils.TestDatabaseConnection(WindowsProcTools, CurrentFonteDados.BD_ConnectionFile))
                {
                    msg = Resources.InvalidConnection;
                    cmbFileConn.Focus();
                }

                if (cbxControleLote.Checked && 
                    string.IsNullOrEmpty(edtCampoGUID.InternalEdit.Text))
                {
                    msg = Resources.InfLote;
                    edtCampoGUID.Focus();
                }

                if (cbxControleRegsMortos.Checked &&
                    string.IsNullOrEmpty(edtCampoControle.InternalEdit.Text))
                {
                    msg = Resources.InfRecords;
                    edtCampoControle.Focus();
                }

                if (msg != string.Empty)
                {
                    WindowsProcTools.ShowMessage(msg, MessageType.Warning);
                    return false;
                }
            }
            return true;
        }

        public bool SupportsFilters()
        {
            return true;
        }

        /// <summary>
        /// Delegates to a fresh ETLDatabaseConnector on each call. Any position other than Source
        /// is treated as target.
        /// </summary>
        public bool SupportsMultipleResultSets(ConnectorPosition position)
        {
            if (position == ConnectorPosition.Source)
                return new ETLDatabaseConnector().SupportsMultipleResultSetsSource();
            else
                return new ETLDatabaseConnector().SupportsMultipleResultSetsTarget();
        }

        /// <summary>
        /// Builds one TableFields row per column of the chosen tables. Without a connection file,
        /// the connection string comes from the stored server and database and the decrypted user
        /// and password. With a file, the database type is read from the file, and a
        /// "database.table" prefix is split off unless the text is a SELECT…FROM statement.
        /// </summary>
        public ExtracaoDataSet.TableFieldsDataTable GetFieldsList()
        {       
            ExtracaoDataSet.TableFieldsDataTable tableResult = new ExtracaoDataSet.TableFieldsDataTable();
            bool isFromSource = CurrentFonteDados.OrigemDestino;
            string tableName = CurrentFonteDados.BD_Tabela;
            string connectionFileName = CurrentFonteDados.BD_ConnectionFile;
            ETLDatabaseType DBType = ETLDatabaseType.SQLServer;
            string connectionString = string.Empty;
            string database = string.Empty;
            
            if (connectionFileName == string.Empty)
            {
                string server = CurrentFonteDados.BD_Servidor;
                string user = Utils.Decrypt(CurrentFonteDados.BD_Usuário);
                string password = Utils.Decrypt(CurrentFonteDados.BD_Senha);
                database = CurrentFonteDados.BD_BancoDeDados;
                DBType = ConnectorConsts.GetDatabaseType(CurrentFonteDados.BD_Tipo);

                connectionString = ETLDataUtils.BuildConnectionString(DBType, server, database, user, password);
            }
            else
            {
                // Enum.Parse throws ArgumentException when the returned name matches no
                // ETLDatabaseType member.
                DBType = (ETLDatabaseType)Enum.Parse(typeof(ETLDatabaseType), ETLDataUtils.GetDatabaseTypeFromConnection(WindowsProcTools, connectionFileName));
                bool isSelectStatement = !string.IsNullOrEmpty(tableName) && tableName.ToUpper().Contains("SELECT") &&
                    tableName.ToUpper().Contains("FROM");

                // The split is at the first dot. Example: "Vendas.Pedidos" has the dot at index 6,
                // so database is "Vendas". The post-increment moves index to 7, and tableName
                // becomes Substring(7, 7), which is "Pedidos". For a list such as "A.x,B.y",
                // database becomes "A" and tableName becomes "x,B.y". The loop below then splits
                // that again per item.
                if (!string.IsNullOrEmpty(tableName) && tableName.Contains(".") && !isSelectStatement)
                {
                    int index = tableName.IndexOf('.');
                    database = tableName.Substring(0, index++);
                    tableName = tableName.Substring(index, tableName.Length - index);
                }    
            }

            // Caso a origem esteja trabalhando sem uma tabela definida, deve carregar as
            // joinrows
            if (isFromSource && string.IsNullOrEmpty(tableName))
            {
                // Both sides of every join are collected, with duplicates skipped, so each table's
                // schema is read once.
                List<string> tableList = new List<string>();

                string tableOrigin, tableDestination; 
                foreach (ExtracaoDataSet.JoinRow joinRow in CurrentFonteDados.GetJoinRows())
                {
                    tableOrigin = joinRow.TabelaPK;
                    if (!tableList.Contains(tableOrigin))
                        tableList.Add(tableOrigin);

                    tableDestination = joinRow.TabelaFK;
                    if (!tableList.Contains(tableDestination))
                        tableList.Add(tableDestination);                    
                }

                foreach (string table in tableList)
                {
                    string databaseName = database;
                    string tableNameFull = table;
                    if (table.Contains("."))
                    {
                        int index = table.IndexOf('.');
                        databaseName = table.Substring(0, index++);
                        tableNameFull = table.Substring(index, table.Length - index);
                    }

                    FillTableWithSchema(tableResult, connectionFileName, DBType, connectionString, databaseName, tableNameFull);
                }
            }
            else
            {
                // Without the resource keywords, the text is read as a comma list and each item
                // may carry its own database prefix. Text that contains either keyword goes to
                // FillTableWithSchema whole, as one query.
                if (!string.IsNullOrEmpty(tableName) && 
                    !tableName.ToUpper().Contains(Resources.SELECT) && !tableName.ToUpper().Contains(Resources.FROM))
                {
                    foreach (string table in tableName.Split(','))
                    {
                        string databaseName = database;
                        string tableNameFull = table;
                        if (table.Contains("."))
                        {
                            int index = table.IndexOf('.');
                            databaseName = table.Substring(0, index++);
                            tableNameFull = table.Substring(index, table.Length - index);
                        }

                        FillTableWithSchema(tableResult, connectionFileName, DBType, connectionString, databaseName, tableNameFull);
                    }
                }
                else if (!string.IsNullOrEmpty(tableName))
                    FillTableWithSchema(tableResult, connectionFileName, DBType, connectionString, database, tableName);
            }

            return tableResult;
        }

        public void RemoveTableParameter(ExtracaoDataSet.TableFieldsDataTable tableResult)
        {
        }

        /// <summary>
        /// Adds the column rows of one table or query to dtToFill. Without a connection file, the
        /// column query built for DBType is run over the connection string, and its rows are copied
        /// by column name. With a file, text that starts with the SELECT resource is executed, and
        /// its result columns are listed under Resources.SQLName. Any other text is looked up as a
        /// table schema.
        /// </summary>
        private void FillTableWithSchema(ExtracaoDataSet.TableFieldsDataTable dtToFill, string connectionFile, 
            ETLDatabaseType DBType, string ConnectionString, string databaseName, string tableName)
        {            
            DataTable table = new DataTable();
            try
            {
                // Preenche o campos das tabelas
                if (connectionFile == string.Empty)
                {
                    string stSelect = ConnectorConsts.GetSelectColumnsExt(DBType, databaseName, tableName);
                    table = ETLDataUtils.Select(WindowsProcTools, DBType, ConnectionString, stSelect);
                    CopyDataToResultTable(table, dtToFill);
                }
                else
                {
                    // The length test keeps Substring(0, 6) from throwing
                    // ArgumentOutOfRangeException on names shorter than six characters.
                    if (tableName.Length >= 6 && 
                        tableName.Substring(0, 6).ToUpper() == Resources.SELECT)
                    {
                        DataTable dtResultTest = ETLDataUtils.Select(WindowsProcTools, connectionFile, tableName, true);

                        foreach (DataColumn column in dtResultTest.Columns)
                        {
                            ExtracaoDataSet.TableFieldsRow row = dtToFill.NewTableFieldsRow();

                            row.Tabela = Resources.SQLName;
                            row.Campo = column.ColumnName;
                            row.Filtrada = false;
                            row.Tipo = column.DataType.ToString();
                            // A query result gives no column size, so size is recorded as 0.
                            row.Tamanho = 0;
                            dtToFill.Rows.Add(row);
                        }
                    }
                    else
                    {
                        table = ETLDataUtils.GetTableSchema(WindowsProcTools, connectionFile, tableName, databaseName);
                        FillResultTable(table, dtToFill);
                    }
                }
            }
            finally
            {
                table.Dispose();
            }
        }

        /// <summary>
        /// Values are copied by the destination's column names. Origin must have every destination
        /// column, or the DataRow indexer throws ArgumentException.
        /// </summary>
        private void CopyDataToResultTable(DataTable origin, DataTable destination)
        {
            foreach (DataRow copyRow in origin.Rows)
            {
                DataRow row = destination.NewRow();

                foreach (DataColumn column in destination.Columns)
                    row[column.ColumnName] = copyRow[column.ColumnName];

                destination.Rows.Add(row);
            }
        }

        /// <summary>
        /// The schema table's type and size columns are named differently depending on the
        /// database. The first type column present wins, in the order general, DB2, SQL Server,
        /// Oracle, with general as the fallback. Size is tried as SQL Server, then Oracle, then
        /// general. A DBNull size leaves Tamanho unset.
        /// </summary>
        private void FillResultTable(DataTable origin, ExtracaoDataSet.TableFieldsDataTable destination)
        {
            string typeColumn = Resources.TypeColumnGeneral;
            if (origin.Columns.Contains(Resources.TypeColumnGeneral))
                typeColumn = Resources.TypeColumnGeneral;
            else if (origin.Columns.Contains(Resources.TypeColumnDB2))
                typeColumn = Resources.TypeColumnDB2;
            else if (origin.Columns.Contains(Resources.TypeColumnSQLServer))
                typeColumn = Resources.TypeColumnSQLServer;
            else if (origin.Columns.Contains(Resources.TypeColumnOracle))
                typeColumn = Resources.TypeColumnOracle;
            else
                typeColumn = Resources.TypeColumnGeneral;

            string sizeColumn;
            if (origin.Columns.Contains(Resources.SizeColumnSQLServer))
                sizeColumn = Resources.SizeColumnSQLServer;
            else if (origin.Columns.Contains(Resources.SizeColumnOracle))
                sizeColumn = Resources.SizeColumnOracle;
            else
                sizeColumn = Resources.SizeColumnGeneral;

            foreach (DataRow dr in origin.Rows)
            {
                ExtracaoDataSet.TableFieldsRow row = destination.NewTableFieldsRow();

                row.Tabela = dr[Resources.TABLE_NAME].ToString();
                row.Campo = dr[Resources.COLUMN_NAME].ToString();
                row.Filtrada = false;
                row.Tipo = dr[typeColumn].ToString();            
                if (dr[sizeColumn] != DBNull.Value)
                    row.Tamanho = Convert.ToInt32(dr[sizeColumn]);
                destination.Rows.Add(row);
            }
        }

        /// <summary>
        /// The codes "1", "2" and "3" match the values of the rdgTipoConsulta items. A table list
        /// gives one entry per table. A relationship gives one entry describing all joins. An SQL
        /// query gives the single SQLName entry. Any other code gives an empty list.
        /// </summary>
        public List<string> GetTables()
        {
            List<string> tableList = new List<string>();
            // Adicionar tabela de origem
            if (CurrentFonteDados != null)
            {
                switch (CurrentFonteDados.BD_Tipo)
                {
                    case "1":
                        tableList.AddRange(GetTablesList());
                        break;
                    case "2":
                        tableList.Add(GetTablesJoin());
                        break;
                    case "3":
                        tableList.Add(Resources.SQLName);
                        break;
                    default:
                        break;
                }
            }
            
            return tableList;   
        }

        /// <summary>
        /// Example: joins A→B with join type T1 and B→C with T2 give "A T1 B - B T2 C". With no
        /// join rows, the result is empty.
        /// </summary>
        private string GetTablesJoin()
        {
            string name = string.Empty;
            foreach (ExtracaoDataSet.JoinRow joinRow in CurrentFonteDados.GetJoinRows())
            {
                if (string.IsNullOrEmpty(name))
                    name = string.Format("{0} {1} {2}", joinRow.TabelaPK, joinRow.Tipo, joinRow.TabelaFK);
                else
                    name = string.Format("{0} - {1} {2} {3}", name, joinRow.TabelaPK, joinRow.Tipo, joinRow.TabelaFK);
            }
            return name;
        }

        /// <summary>
        /// Items are not trimmed, so "A, B" yields "A" and " B".
        /// </summary>
        private List<string> GetTablesList()
        {
            List<string> tableList = new List<string>();
            if (!CurrentFonteDados.IsBD_TabelaNull())
            {
                if (CurrentFonteDados.BD_Tabela.Contains(','))
                    tableList.AddRange(CurrentFonteDados.BD_Tabela.Split(','));
                else
                    tableList.Add(CurrentFonteDados.BD_Tabela);
            }
            return tableList;
        }        

        /// <summary>
        /// Must be set before DataSourceStage and InitControl. SetData filters rows by it, and
        /// SetEnableControls uses it.
        /// </summary>
        public ConnectorPosition Position { get; set; }

        public object DataSourceExtraction { get; set; }

        /// <summary>
        /// Assigning a dataset rebinds the editors to its FonteDeDados table. SetData then selects
        /// or creates the row for this position.
        /// </summary>
        public object DataSourceStage
        {
            get
            {
                return this.bdsFonteDados.DataSource;
            }
            set
            {
                this.bdsFonteDados.DataSource = value;
                this.bdsFonteDados.DataMember = Resources.TabelaFonteDeDados;
                SetData();
            }
        }

        /// <summary>
        /// The filter keeps only the row whose source/target flag matches Position. If none exists,
        /// one is added with SelfID 0 and committed with EndEdit, so a row is there to edit.
        /// </summary>
        private void SetData()
        {
            bdsFonteDados.Filter = string.Format(Resources.SourceTarget, Position == ConnectorPosition.Source);

            if (bdsFonteDados.Count == 0)
            {
                ExtracaoDataSet.FonteDeDadosRow row = (bdsFonteDados.AddNew() as DataRowView).Row as ExtracaoDataSet.FonteDeDadosRow;

                row.OrigemDestino = (Position == ConnectorPosition.Source);
                row.SelfID = 0;
                bdsFonteDados.EndEdit();
            }
        }

        /// <summary>
        /// Items are cleared first so that repeated calls do not duplicate the list. SetFileConn
        /// throws ETLException when the application server cannot be reached. SetConnType runs last
        /// and stores the baseline that ValidateParameters compares with.
        /// </summary>
        public void InitControl(string TipoFonteDeDados)
        {
            cmbFileConn.Properties.Items.Clear();
            CurrentFonteDados.TipoFonteDeDados = TipoFonteDeDados;
            SetEnableControls();
            SetFileConn();
            SetConnType();

            bdsFonteDados.EndEdit();
        }
        public void RefreshData()
        {
            // No data to refresh
        }

        /// <summary>
        /// Items 1 and 2 (relationship and SQL query) and the batch group are enabled only for a
        /// source. A target can only use the table list.
        /// </summary>
        void SetEnableControls()
        {            
            rdgTipoConsulta.Properties.Items[1].Enabled = Position == ConnectorPosition.Source;
            rdgTipoConsulta.Properties.Items[2].Enabled = Position == ConnectorPosition.Source;
            grbLote.Enabled = Position == ConnectorPosition.Source;
        }

        /// <summary>
        /// Infers the type of an untyped row. A table text with "SELECT" gives "3". Otherwise, join
        /// rows reached through the FonteDeDadosJoin relation give "2". Anything else gives "1".
        /// The resulting value becomes the baseline in stBdTipoInit.
        /// </summary>
        void SetConnType()
        {
            if (CurrentFonteDados.IsBD_TipoNull())
            {
                if (!string.IsNullOrEmpty(CurrentFonteDados.BD_Tabela) &&
                    CurrentFonteDados.BD_Tabela.Length >= 6 && 
                    CurrentFonteDados.BD_Tabela.ToUpper().Contains("SELECT"))
                    CurrentFonteDados.BD_Tipo = "3";
                else
                {
                    BindingSource bs = new BindingSource();
                    bs.DataSource = bdsFonteDados;
                    bs.DataMember = Resources.FonteDeDadosJoin;
                    if (bs.Count > 0)
                        CurrentFonteDados.BD_Tipo = "2";
                    bs.Dispose();
                }                

                if (CurrentFonteDados.IsBD_TipoNull())
                    CurrentFonteDados.BD_Tipo = "1";
            }

            stBdTipoInit = CurrentFonteDados.BD_Tipo;
        }

        /// <summary>
        /// The stored file matches a server entry either by name or by the entry put into the
        /// XmlName format, ignoring case. If several match, the last one is selected. With no
        /// match, the red label shows the stored name in upper case.
        /// </summary>
        void SetFileConn()
        {
            // Comunicação com o servidor de aplicação para obter a lista de conexões disponíveis
            BusinessObjectClientInfo boi = new BusinessObjectClientInfo();

            boi.BusinessServer = Resources.ETLServer;

            IETLServer etlServer = WindowsProcTools.DoCheckApplicationServer<IETLServer>(boi);

            if (etlServer == null)
                throw new ETLException(Resources.ListConnNotFound);

            List<string> connectionList = etlServer.GetServerConnections();      
            this.cmbFileConn.Properties.Items.AddRange(connectionList.ToArray());

            this.lblConnNotFound.Visible = false;
            if (!CurrentFonteDados.IsBD_ConnectionFileNull() && !string.IsNullOrEmpty(CurrentFonteDados.BD_ConnectionFile))
            {
                this.cmbFileConn.SelectedIndex = -1;
                for (int i = 0; i < this.cmbFileConn.Properties.Items.Count; i++)
                {
                    if (cmbFileConn.Properties.Items[i].ToString().Equals(CurrentFonteDados.BD_ConnectionFile, StringComparison.InvariantCultureIgnoreCase) ||
                        string.Format(Resources.XmlName, cmbFileConn.Properties.Items[i]).Equals(CurrentFonteDados.BD_ConnectionFile, StringComparison.InvariantCultureIgnoreCase))
                        this.cmbFileConn.SelectedIndex = i;
                }
                if (this.cmbFileConn.SelectedIndex == -1)
                {
                    this.lblConnNotFound.Visible = true;
                    this.lblConnNotFound.Text = string.Format(Resources.ConnNotFound, CurrentFonteDados.BD_ConnectionFile.ToUpper());
                }
            }
        }

        /// <summary>
        /// Casts the binding source's current item to the typed row. It needs a current item, which
        /// DataSourceStage provides.
        /// </summary>
        private ExtracaoDataSet.FonteDeDadosRow CurrentFonteDados
        {
            get { return (this.bdsFonteDados.Current as DataRowView).Row as ExtracaoDataSet.FonteDeDadosRow; }
        }

        public List<IBaseControl> GetNextUserControls()
        {
            //se <rdgTipoConsulta> = 0 → [DatabaseConnListTable] se <rdgTipoConsulta> = 1 → [DatabaseConnJoinTables] se <rdgTipoConsulta> = 2 → [DatabaseConnQuery]
            List<IBaseControl> list = new List<IBaseControl>();        
            // Any index other than 0 or 1, including -1 when nothing is selected, leads to the
            // query screen.
            if (rdgTipoConsulta.SelectedIndex == 0)
                list.Add(new DatabaseConnListTable(Position));
            else if (rdgTipoConsulta.SelectedIndex == 1)
                list.Add(new DatabaseConnJoinTables(Position));
            else
                list.Add(new DatabaseConnQuery(Position));
            return list;
        }

        public IWindowsProcTools WindowsProcTools
        {
            get { return _windowsProcTools; }

            set { _windowsProcTools = value; }
        }

        /// <summary>
        /// The GUID field and the dead-records option follow the batch checkbox. The control field
        /// needs both checkboxes. Unchecking batch also unchecks dead records, whose own handler
        /// then clears the control field.
        /// </summary>
        private void cbxControleLote_CheckedChanged(object sender, EventArgs e)
        {
            cbxControleRegsMortos.Enabled = cbxControleLote.Checked;
            edtCampoGUID.Enabled = cbxControleLote.Checked;
            edtCampoControle.Enabled = cbxControleLote.Checked && cbxControleRegsMortos.Checked;
            if (!cbxControleLote.Checked)
            {
                cbxControleRegsMortos.Checked = false;
                edtCampoGUID.InternalEdit.Text = string.Empty;
            }
        }

        private void cbxControleRegsMortos_CheckedChanged(object sender, EventArgs e)
        {
            edtCampoControle.Enabled = cbxControleLote.Checked && cbxControleRegsMortos.Checked;
            if (!cbxControleRegsMortos.Checked)
            {
                edtCampoControle.InternalEdit.Text = string.Empty;
            }
        }

        /// <summary>
        /// A null EditValue leaves the stored connection file as it was. Choosing a listed file
        /// hides the not-found warning.
        /// </summary>
        private void cmbFileConn_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cmbFileConn.EditValue != null)
            {
                CurrentFonteDados.BD_ConnectionFile = cmbFileConn.EditValue.ToString();
                this.lblConnNotFound.Visible = false;
            }
        }

        #region IBaseConnector Members

        /// <summary>
        /// When true, DoValidateParameters skips every check, including the live connection test.
        /// </summary>
        public bool WorkOffLine { get; set; }

        public bool IsConnectorSource { get; set; }

        /// <summary>
        /// Reverts only the current FonteDeDados row to its last accepted values. Join rows are
        /// left untouched.
        /// </summary>
        public void RejectChanges()
        {
            // Voltar a alteração
            CurrentFonteDados.RejectChanges();
        }

        #endregion


        /// <summary>
        /// This connector reports false and defines no primary-key mapping.
        /// </summary>
        public bool DefinePKMap()
        {
            return false;
        }
    }
}
