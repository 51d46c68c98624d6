/*
 * Reads or writes a database for an ETL job, as source or destination depending on how Setup is
 * called. As a source it turns the data-source row into a SELECT (stored query, single table, or
 * join built from child rows), adds filters and returns a DbDataReader, optionally claiming rows
 * with a batch identifier first and flagging them afterwards. As a destination it caches table
 * structures in a static dictionary shared by all instances, merges existing rows when updates are
 * enabled, and writes through batch calls that can tag failing rows with RowError. Setup must run
 * first; most methods connect through ConnectToDatabase and close in finally.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Data;
using System.Text;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Data.Common;

using Zallavel.Software.Framework;
using Zallavel.Software.Framework.BaseClasses;
using Zallavel.Software.ETL.EXT.Common.Extracao;
using Zallavel.Software.ETL.EXT.Common.Connectors.Database;
using Zallavel.Software.ETL.EXT.Common.Extracao.Classes;

namespace Zallavel.Software.ETL.EXT.Common.Connectors.Database
{
    public class ETLDatabaseConnector : ETLBaseConnector, IETLConnector, IETLFormulaConnector, IETLFormulaDatabaseConnector
    {
        ETLDatabaseType _databaseType;
        /// <summary>
        /// Connection file name taken from the ConnectionSource or ConnectionDest job parameter in
        /// Setup; it is lowercased when handed to DataAccess.ConnectToDatabase, and when it is null
        /// or empty ConnectToDatabase skips configuring a connection.
        /// </summary>
        string _connectionFile;
        /// <summary>
        /// Schema prefix copied from DataAccess.TableOwner after connecting, or set to the database
        /// name plus a dot by GetConnectionStringFromRow for Oracle without a connection file; it
        /// is passed to GetTableFullName, whose result depends only on the database type and the
        /// table name.
        /// </summary>
        string _tableOwner;
        /// <summary>
        /// FROM text produced by the last BuildSelectStatement call: a single table name or the
        /// output of GetJoinExpression.
        /// </summary>
        string _fromClause;
        bool _distinct;
        /// <summary>
        /// Column list for the generated SELECT. Entries are 'Table.Column' from the mappings, raw
        /// text found between &lt;&lt; and &gt;&gt; in formulas, or columns read from table
        /// structures; lookups against it are case-sensitive.
        /// </summary>
        List<string> _fieldNames;
        /// <summary>
        /// Source or destination table names as Setup stored them, with any 'schema.' prefix
        /// dropped, or one entry holding a whole SELECT statement; many methods treat exactly one
        /// entry as the single-table case.
        /// </summary>
        List<string> _tableNames;
        /// <summary>
        /// Data-source row kept by Setup so BuildSelectStatement can read its join rows later.
        /// </summary>
        DataRow _dataSourceRow;

        /// <summary>
        /// Set from the UpdateExistingRecords job parameter; when true, SaveData first splits
        /// incoming rows into updates and inserts through VerificaRegistrosUpdate.
        /// </summary>
        bool _updateExistingRecords;
        /// <summary>
        /// Primary-key column names rebuilt on every GetDestinationStructure call, from configured
        /// PK rows or from the table's own key.
        /// </summary>
        List<string> _primaryKeys;
        /// <summary>
        /// Batch size handed to DataAccessBatch for modified rows on Oracle; 50 unless the
        /// OracleBatchSize parameter supplies another value.
        /// </summary>
        int _oracleBatchSize;
        /// <summary>
        /// Static cache of destination structures keyed by the name from GetTableFullName, shared
        /// by every instance and thread; GetDestinationStructure hands out Clone copies on cache
        /// hits, which carry columns and constraints but no rows.
        /// </summary>
        static ConcurrentDictionary<string, DataTable> _tableSchema = new ConcurrentDictionary<string, DataTable>();

        /// <summary>
        /// Structure table exposed through StructureTableParent; Clone passes the same instance to
        /// the copy.
        /// </summary>
        DataTable _structureTableParent;

        bool _contApenasCapa;
        bool _execucaoPerformatica;
        /// <summary>
        /// Overwritten by GetDatabaseTypeFromRow with the TabelaEntrada value of the last mapping
        /// row it sees.
        /// </summary>
        string _assemblyNameOrigem;

        /// <summary>
        /// Column that receives the batch identifier (ETLContext.GetThreadID) when batch control is
        /// on; read from BD_GUIDField in Setup.
        /// </summary>
        string guidField;
        /// <summary>
        /// Column holding the processing state used with dead-record control: doBeforeExtraction
        /// writes '1' while claiming rows and doAfterStep writes '2' once they are processed.
        /// </summary>
        string controlField;
        /// <summary>
        /// From BD_ControleLote; when true, doBeforeExtraction claims unmarked rows with the
        /// current batch identifier.
        /// </summary>
        bool controleLote;
        /// <summary>
        /// From BD_ControleRegsMortos; enables clearing stale batch identifiers before claiming and
        /// the '2' marking in doAfterStep.
        /// </summary>
        bool controleRegsMortos;
        /// <summary>
        /// Table targeted by the batch-control UPDATE statements; doBeforeExtraction sets it, and
        /// an empty value stops doAfterStep from marking rows.
        /// </summary>
        string updateTableName;

        /// <summary>
        /// Always reads false, and the setter stores false whatever value is assigned.
        /// </summary>
        public bool ContApenasCapa {
            get { return false; }
            set { _contApenasCapa = false; }
        }

        /// <summary>
        /// Same shape as ContApenasCapa: the getter returns false and the setter writes false
        /// regardless of the value.
        /// </summary>
        public bool ExecucaoPerformatica {
            get
            {
                return false;
            }
            set { _execucaoPerformatica = false; }
        }

        public string AssemblyNameOrigem {
            get { return _assemblyNameOrigem; }
            set { _assemblyNameOrigem = value; }
        }

        /// <summary>
        /// Parameter limit computed once by AtingiuLimit; zero means it has not been computed yet.
        /// </summary>
        private int _limitParam = 0;

        /// <summary>
        /// Leaves the connector with empty lists and a batch size of 50; tables, connection file
        /// and flags stay unset until Setup runs.
        /// </summary>
        public ETLDatabaseConnector()
        {
            _fieldNames = new List<string>();
            _tableNames = new List<string>();
            _tableOwner = string.Empty;
            _updateExistingRecords = false;
            _primaryKeys = new List<string>();
            _oracleBatchSize = 50;

            _structureTableParent = new DataTable();
            AssemblyNameOrigem = "";
        }

        /// <summary>
        /// Returns an empty string; no file lies behind this connector.
        /// </summary>
        public string GetFileType()
        {
            return "";
        }

        public DataTable StructureTableParent {
            get { return _structureTableParent; }
            set { _structureTableParent = value; }
        }

        #region ConnectToDataBase;
        /// <summary>
        /// Calls ConnectToDatabase up to retry + 1 times, recursing with one less retry after each
        /// failure. After the final failure the exception is discarded and the method returns
        /// normally, so the call alone does not show whether a connection exists.
        /// </summary>
        private void InternalConnectToDatabase(int retry)
        {
            try
            {
                // Tenta conectar
                ConnectToDatabase();
            }
            catch (Exception)
            {
                if (retry > 0)
                    InternalConnectToDatabase(retry - 1);//recursividade ;)
            }
        }

        /// <summary>
        /// Makes sure DataAccess has a configured and open connection. Both phases run under a lock
        /// on the DataAccess object, so threads sharing that object don't configure or open it at
        /// the same time. Each failure goes to the job log with its message and to the Windows
        /// event log with stack traces; the method then throws a generic exception outside the
        /// lock, which carries none of the original details.
        /// </summary>
        private void ConnectToDatabase()
        {
            string sFalhaConexao = string.Empty;

            lock (DataAccess)
            {

                try
                {
                    // A connection is configured only when none exists, so repeated calls reuse
                    // it; an empty connection file leaves Connection as it is and the open step
                    // still runs.
                    if (DataAccess.Connection == null)
                    {
                        if (!String.IsNullOrEmpty(_connectionFile))
                        {
                            DataAccess.ConnectToDatabase(_connectionFile.ToLower());
                            _tableOwner = DataAccess.TableOwner;
                        }
                    }
                }
                catch (Exception excPW)
                {
                    String smsg = String.Format("Falha ao conectar com o Banco de Dados! - ConnectionFile : '{0}' - Erro: '{1}'.", _connectionFile, excPW.Message);
                    AddLog(smsg);

                    smsg = String.Format("{0} - StackTrace: {1}.", smsg, excPW.StackTrace);
                    if (excPW.InnerException != null)
                        smsg += String.Format("InnerException: {0} - StackTrace: {1}.", excPW.InnerException.Message, excPW.InnerException.StackTrace);
                    ETLUtils.ETLWriteEventLog("PW.ETL", smsg, EventLogEntryType.Error);

                    sFalhaConexao = "Não foi Possível conectar com o Banco de Dados!";
                }

                // Opening is attempted only when configuration did not fail.
                if (String.IsNullOrEmpty(sFalhaConexao))
                {
                    try
                    {
                        if (!DataAccess.Connected)
                            DataAccess.OpenConnection();
                    }
                    catch (Exception excPW)
                    {
                        String smsg = String.Format("Falha ao conectar com o Banco de Dados! - DataAccess.OpenConnection() - Erro: '{0}'.", excPW.Message);
                        AddLog(smsg);

                        smsg = String.Format("{0} - StackTrace: {1}.", smsg, excPW.StackTrace);
                        if (excPW.InnerException != null)
                            smsg += String.Format("InnerException: {0} - StackTrace: {1}.", excPW.InnerException.Message, excPW.InnerException.StackTrace);
                        ETLUtils.ETLWriteEventLog("PW.ETL", smsg, EventLogEntryType.Error);

                        sFalhaConexao = "Não foi Possível conectar com o Banco de Dados!";
                    }
                }
            }

            if (!String.IsNullOrEmpty(sFalhaConexao))
                throw new Exception(sFalhaConexao);
        }
        #endregion

        /// <summary>
        /// Closes the connection only when one exists and is open, but clears the pool in every
        /// case.
        /// </summary>
        public override void Close()
        {
            if (DataAccess.Connection != null)
                if (DataAccess.Connected)
                DataAccess.CloseConnection();
            DataAccess.ClearPool();
        }

        /// <summary>
        /// Returns the SELECT used for extraction and counting. A single entry whose first six
        /// characters read SELECT, in any case, is returned untouched. Otherwise fields are
        /// qualified with their table and listed. Example: tables [CLIENTE], fields [ID, NOME] that
        /// exist in CLIENTE, distinct on, gives 'SELECT DISTINCT CLIENTE.ID, CLIENTE.NOME FROM
        /// CLIENTE '.
        /// </summary>
        private string BuildSelectStatement()
        {
            if (_tableNames.Count == 1)
                if ((_tableNames[0].Length >= 6) && (_tableNames[0].Substring(0, 6).ToUpper() == "SELECT"))
                    return _tableNames[0];

            // -> Se informado apenas uma tabela de origem
            if (_tableNames.Count == 1)
                _fromClause = GetTableFullName(_tableOwner, _tableNames[0]);
            else // -> Se informado mais de uma tabela de origem, EXEC JOIN ;)
                _fromClause = GetJoinExpression(_dataSourceRow);

            // An empty FROM text, such as no tables together with no join rows, stops here with an
            // ETLException.
            if (_fromClause == string.Empty)
                throw new ETLException("Tabela(s) não informada(s)");

            // With no configured fields, or whenever formulas exist, every column of every table
            // that FieldExists doesn't already cover is appended, so columns read by formulas are
            // present in the result.
            if (_fieldNames.Count == 0 || (Formulas.Count > 0))
                GetFieldNamesFromTables();

            StringBuilder strSQL = new StringBuilder("SELECT ");

            if (_distinct == true)
                strSQL.AppendFormat("DISTINCT ");

            foreach (string fieldName in _fieldNames)
            {
                strSQL.AppendFormat("{0}, ", GetFieldNameWithTable(fieldName));
            }

            // Removes the comma of the trailing ', ', leaving one space before FROM.
            strSQL.Remove(strSQL.Length - 2, 1);
            strSQL.AppendFormat("FROM {0} ", _fromClause);

            return strSQL.ToString();
        }

        /// <summary>
        /// Qualifies a bare field name with the first table in _tableNames that has a column of
        /// that name, compared case-insensitively; the table name keeps its stored form and the
        /// field keeps the casing passed in. Names already containing a dot, and names no table
        /// has, come back unchanged. Each call fetches table structures and closes the connection
        /// in finally, so BuildSelectStatement pays this for every unqualified field.
        /// </summary>
        private string GetFieldNameWithTable(string fieldName)
        {
            if (fieldName.Contains("."))
                return fieldName;

            try
            {
                ConnectToDatabase();

                foreach (string tableName in _tableNames)
                {
                    using (DataTable dtStructure = DataAccess.GetTableStructure(GetTableFullName(_tableOwner, tableName)))
                    {
                        foreach (DataColumn column in dtStructure.Columns)
                        {
                            if (column.ColumnName.ToUpper() == fieldName.ToUpper())
                                return tableName + "." + fieldName;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new ETLException(string.Format("(GetFieldNameWithTable) O seguinte erro ocorreu ao obter a estrutura da(s) tabela(s)({0})", e.Message), e);
            }
            finally
            {
                if (DataAccess.Connected)
                    DataAccess.CloseConnection();
            }
            return fieldName;
        }

        /// <summary>
        /// On SQL Server the part after the first dot is kept, so 'dbo.CLIENTE' becomes 'CLIENTE';
        /// other database types get the name back unchanged. The owner argument does not enter the
        /// result.
        /// </summary>
        private string GetTableFullName(string tableOwner, string tableName)
        {
            if (DataAccess.DatabaseType == ETLDatabaseType.SQLServer)
                return tableName.Contains(".") ? tableName.Split('.')[1] : tableName;
            else
                return tableName;
        }

        /// <summary>
        /// Appends every column of each table as StructureTableName.Column, skipping any column
        /// FieldExists finds either bare or qualified with a table from _tableNames. The prefix
        /// comes from the structure's TableName, not the loop's table name. Failures become
        /// ETLException, with a separate 'table or field' message when the provider message starts
        /// with either of the two prefixes checked.
        /// </summary>
        private void GetFieldNamesFromTables()
        {
            try
            {
                ConnectToDatabase();

                foreach (string tableName in _tableNames)
                {
                    using (DataTable dtStructure = DataAccess.GetTableStructure(GetTableFullName(_tableOwner, tableName)))
                    {
                        foreach (DataColumn column in dtStructure.Columns)
                        {
                            string fieldName = dtStructure.TableName + "." + column.ColumnName;
                            if (!FieldExists(column.ColumnName))
                                _fieldNames.Add(fieldName);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                if (e.Message.StartsWith("ORA-00942") || e.Message.StartsWith("Invalid object name"))
                {
                    throw new ETLException(string.Format("Erro ao recuperar tabela ou campo. Detalhe: {0}", e.Message), e);
                }
                else
                {
                    throw new ETLException(string.Format("O seguinte erro ocorreu ao obter a estrutura da(s) tabela(s)({0})", e.Message), e);
                }
            }
            finally
            {
                if (DataAccess.Connected)
                    DataAccess.CloseConnection();
            }
        }

        /// <summary>
        /// True when the name is present bare or as 'Table.Name' for any entry of _tableNames;
        /// List.Contains compares case-sensitively, so 'cliente.id' and 'CLIENTE.ID' count as
        /// different fields.
        /// </summary>
        private bool FieldExists(string fieldName)
        {
            if (_fieldNames.Contains(fieldName))
                return true;
            else
            {
                foreach (string tableName in _tableNames)
                {
                    if (_fieldNames.Contains(tableName + "." + fieldName))
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Turns Filters into WHERE conditions on the command, changing the ParameterInfo objects
        /// in place, so a later call sees entries already converted. Marker values are rewritten
        /// into bracket entries, the &lt;&lt;GUID&gt;&gt; value becomes the current thread's
        /// identifier, three-part names lose their first part, and date-like values become
        /// DateTime. Any &lt;&lt;GUID&gt;&gt; left in the command text is replaced too, even when
        /// there are no filters.
        /// </summary>
        private void AddWhereClause(DbCommand command)
        {
            if (Filters != null && Filters.Count > 0)
            {
                int cont = 0;

                foreach (ParameterInfo parameter in Filters)
                {
                    // A filter whose value prints as the OpenBracket name becomes a bare opening
                    // bracket with no field and no condition.
                    if (parameter.Value.ToString().Equals(Operator.OpenBracket.ToString()))
                    {
                        parameter.Name = "";
                        parameter.Value = Condition.Undefined;
                        parameter.Operation = Operator.OpenBracket;
                        parameter.Condition = Condition.Undefined;
                    }
                    else if (parameter.Value.ToString().Equals(Operator.CloseBracket.ToString()))
                    {
                        // For a closing bracket the previous filter's condition is cleared, and
                        // the bracket itself carries AND towards the next filter.
                        parameter.Name = "";
                        parameter.Value = Condition.Undefined;
                        parameter.Operation = Operator.CloseBracket;
                        parameter.Condition = Condition.And;
                        Filters[cont - 1].Condition = Condition.Undefined;
                    }
                    else
                    {
                        if (parameter.Value is string && Convert.ToString(parameter.Value) == "<<GUID>>")
                            parameter.Value = ETLContext.GetThreadID();

                        string paramName = parameter.Name;

                        // Three-part names keep the last two parts: 'dbo.CLIENTE.ID' becomes
                        // 'CLIENTE.ID'.
                        if (paramName.Split('.').Length == 3)
                        {
                            paramName = paramName.Split('.')[1] + "." + paramName.Split('.')[2];

                            parameter.Name = paramName;
                        }
                    }

                    DateTime dtTempValue;
                    // Any value whose text parses as a date is passed as DateTime, whatever its
                    // original type.
                    if (DateTime.TryParse(parameter.Value.ToString(), out dtTempValue))
                        parameter.Value = dtTempValue;

                    cont++;
                }

                // The last filter's condition is cleared, and when that filter is a closing
                // bracket, the entry before it is cleared too.
                Filters[Filters.Count - 1].Condition = Condition.Undefined;

                if (Filters[Filters.Count - 1].Operation == Operator.CloseBracket)
                    Filters[Filters.Count - 2].Condition = Condition.Undefined;

                DataAccess.AddWhereClause(command, Filters);
            }

            if (command.CommandText.Contains("<<GUID>>"))
            {
                command.CommandText = command.CommandText.Replace("<<GUID>>", ETLContext.GetThreadID());
            }
        }

        /// <summary>
        /// Builds the SELECT, applies filters and executes it, returning the reader with the
        /// connection still open, since a DbDataReader needs it; nothing here closes it. Any
        /// failure is logged with as much context as exists at that point and null is returned
        /// instead of an exception, so ExtractData callers must handle null.
        /// </summary>
        private DbDataReader GetDataReader()
        {
            DbCommand command = null;
            String strSQL = null;

            try
            {
                // Limpa lista debug;
                SourceTablesList.Clear();
                // Preenche lista debug;
                foreach (ETLTableMappings tm in Mappings)
                    SourceTablesList.Add(tm.SourceTable);

                strSQL = BuildSelectStatement();
                // se ja estava aberta, deixa aberta..
                ConnectToDatabase();

                command = DataAccess.CreateCommand(strSQL);

                AddWhereClause(command);

                TraceSQL(command);

                return command.ExecuteReader();
            }
            catch (Exception e)
            {
                String s = "Erro ao obter o DataReader de Registros a Serem Processados. ";
                // The message grows with progress: only the error when no SQL exists yet, then
                // also the generated SQL, then also the command text after filters and <<GUID>>
                // replacement.
                if (strSQL == null && command == null)
                    s += String.Format("Erro: '{0}'.", e.Message);
                else if (strSQL != null && command == null)
                    s += String.Format("Erro: '{0}' - Query Ori: '{1}' .", e.Message, strSQL);
                else
                    s += String.Format("Erro: '{0}' - Query Ori: '{1}' - CommandText: '{2}'", e.Message, strSQL, command.CommandText);

                ETLUtils.ETLWriteEventLog("PW.ETL", s, EventLogEntryType.Error);
                AddLog(e.Message + e.InnerException + e.StackTrace);
                return null;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Writes the final SQL and each parameter's name and value to the detail log, only when
        /// the log level is Debug.
        /// </summary>
        private void TraceSQL(DbCommand command)
        {
            if (LogLevel == ETLLogLevel.Debug)
            {
                AddLogDetail("Commando SQL de Extração: =====================");
                AddLogDetail(" ");
                AddLogDetail(command.CommandText);
                if ((command.Parameters != null) && (command.Parameters.Count > 0))
                {
                    AddLogDetail(" ");
                    AddLogDetail("Parametros do SQL:");
                    AddLogDetail(" ");
                    foreach (DbParameter p in command.Parameters)
                        AddLogDetail("Parametro: " + p.ParameterName + " Valor: " + p.Value.ToString());
                }
                AddLogDetail(" ");
                AddLogDetail("=======================================");
                AddLogDetail(" ");
            }
        }

        /// <summary>
        /// Reads the BD_Tipo text and maps it through ConnectorConsts. As a side effect
        /// AssemblyNameOrigem ends up holding TabelaEntrada from the last TabelaMapeamento child
        /// row, each row overwriting the one before.
        /// </summary>
        private ETLDatabaseType GetDatabaseTypeFromRow(DataRow drSource)
        {
            string DB_Tipo = (string)drSource["BD_Tipo"];
            foreach (DataRow dr in drSource.GetChildRows("TabelaMapeamento"))
            {
                AssemblyNameOrigem = dr["TabelaEntrada"].ToString();
            }
            return ConnectorConsts.GetDatabaseType(DB_Tipo);
        }

        /// <summary>
        /// Builds a connection string from the server, database, user and password columns; user
        /// and password go through Utils.Decrypt first. The Oracle owner check uses the
        /// _databaseType field and sets the owner to the database name plus a dot.
        /// </summary>
        private string GetConnectionStringFromRow(DataRow drSource, ETLDatabaseType DBType)
        {
            string DB_Servidor = Convert.ToString(drSource["BD_Servidor"]);
            string DB_BancoDeDados = Convert.ToString(drSource["BD_BancoDeDados"]);
            string DB_Usuario = Utils.Decrypt(Convert.ToString(drSource["BD_Usuário"]));
            string DB_Senha = Utils.Decrypt(Convert.ToString(drSource["BD_Senha"]));


            if ((_databaseType == ETLDatabaseType.Oracle) && (_connectionFile == String.Empty))
                _tableOwner = DB_BancoDeDados + ".";
            return ETLDataUtils.BuildConnectionString(DBType,
                                                               DB_Servidor,
                                                               DB_BancoDeDados,
                                                               DB_Usuario,
                                                               DB_Senha);
        }
        /// <summary>
        /// Builds a FROM clause from the FonteDeDadosJoin rows. Each row yields a key 'FK TYPE PK'
        /// and a condition 'PK.CampoPK = FK.CampoFK'; rows with the same key are ANDed together,
        /// which covers composite keys. When a row's PK or FK table was already seen, the key
        /// becomes ' TYPE otherTable' so the join chains onto the earlier ones. Entries are written
        /// as ' key ON (condition)' in the dictionary's enumeration order.
        /// </summary>
        private string GetJoinExpression(DataRow drSource)
        {
            bool fillTableNames;

            // With no tables from Setup, the tables found in the join rows become _tableNames at
            // the end.
            fillTableNames = _tableNames.Count == 0;

            List<string> tables = new List<string>();
            StringBuilder strJoin = new StringBuilder();
            Dictionary<string, string> incompleteJoins = new Dictionary<string, string>();

            // Obtem FKList
            foreach (DataRow drFields in drSource.GetChildRows("FonteDeDadosJoin"))
            {
                string tablePK = GetTableFullName(_tableOwner, Convert.ToString(drFields["TabelaPK"]));
                string tableFK = GetTableFullName(_tableOwner, Convert.ToString(drFields["TabelaFK"]));

                string joinType = drFields["Tipo"].ToString().ToUpper();
                // Worked example with Tipo 'inner join': row PK=A.ID, FK=B.A_ID gives key 'B INNER
                // JOIN A' and condition 'A.ID = B.A_ID'; a second row PK=B.ID, FK=C.B_ID finds B
                // already listed, so its key is ' INNER JOIN C', and the result is ' B INNER JOIN
                // A ON (A.ID = B.A_ID)  INNER JOIN C ON (B.ID = C.B_ID)'.
                string joinKey = string.Format("{0} {1} {2}", tableFK, joinType, tablePK);
                string joinExpression = string.Format("{0}.{1} = {2}.{3}", tablePK, drFields["CampoPK"], tableFK, drFields["CampoFK"]);

                // Same key as an earlier row: the earlier condition is taken out, extended with
                // AND, and added back below.
                if (incompleteJoins.ContainsKey(joinKey))
                {
                    string previousJoinExpression;

                    incompleteJoins.TryGetValue(joinKey, out previousJoinExpression);
                    joinExpression = string.Format("{0} AND {1}", previousJoinExpression, joinExpression);
                    incompleteJoins.Remove(joinKey);
                }
                else
                {
                    bool keyExists = false;

                    if (tables.Contains(tablePK))
                    {
                        joinKey = string.Format("{0} {1} {2}", string.Empty, joinType, tableFK);
                        keyExists = true;
                    }
                    else if (tables.Contains(tableFK))
                    {
                        joinKey = string.Format("{0} {1} {2}", string.Empty, joinType, tablePK);
                        keyExists = true;
                    }
                    // A chained key that already exists is merged the same way, so two rows
                    // joining the same new table become one ON clause.
                    if (keyExists && incompleteJoins.ContainsKey(joinKey))
                    {
                        string previousJoinExpression;

                        incompleteJoins.TryGetValue(joinKey, out previousJoinExpression);
                        joinExpression = string.Format("{0} AND {1}", previousJoinExpression, joinExpression);
                        incompleteJoins.Remove(joinKey);
                    }
                }
                if (!tables.Contains(tablePK))
                    tables.Add(tablePK);
                if (!tables.Contains(tableFK))
                    tables.Add(tableFK);

                // Each path above leaves the key absent from the dictionary at this point, so Add
                // does not meet a duplicate.
                incompleteJoins.Add(joinKey, joinExpression);
            }

            foreach (string joinKey in incompleteJoins.Keys)
            {
                string joinExpression;

                incompleteJoins.TryGetValue(joinKey, out joinExpression);
                strJoin.AppendFormat(" {0} ON ({1})", joinKey, joinExpression);
            }

            if (fillTableNames)
                _tableNames.AddRange(tables);
            // Fewer ON entries than needed to link every table (tables minus one) drops the join
            // text and lists the tables comma-separated with no join conditions; for example
            // tables A, B, C and one join row give 'A, B, C'.
            if (incompleteJoins.Count < _tableNames.Count - 1)
            {
                string strJoinAux = string.Empty;
                foreach (string table in _tableNames)
                {
                    if (string.IsNullOrEmpty(strJoinAux))
                        strJoinAux = table;
                    else
                        strJoinAux = string.Format("{0}, {1}", strJoinAux, table);

                }
                strJoin = new StringBuilder();
                strJoin.Append(strJoinAux);
            }
            return strJoin.ToString();
        }

        /// <summary>
        /// Adds 'TabelaEntrada.CampoEntrada' for each mapping row of the parent data-source row,
        /// skipping formula rows, which AddFormulaUsedFields handles afterwards. A name already
        /// listed is not added twice.
        /// </summary>
        private void AddSourceFields(DataRow drSource)
        {
            // Obtem os campos do mapping, (SELECT)
            DataRow dataStore = drSource.GetParentRow("TabelaFonteDeDados");
            foreach (DataRow drFields in dataStore.GetChildRows("TabelaMapeamento"))
            {
                // Filtra os mapeamentos que não são campos da tabela..
                string srcTable = drFields["TabelaEntrada"].ToString();
                if (srcTable == "-- Fórmula --")
                {
                    continue;
                }
                string fieldName = drFields["TabelaEntrada"].ToString() + "." + drFields["CampoEntrada"].ToString();
                if (!_fieldNames.Contains(fieldName))
                    _fieldNames.Add(fieldName);
            }

            AddFormulaUsedFields(drSource);
        }

        /// <summary>
        /// Localiza fórmulas presentes no mapeamento e busca campos usados dentro das mesmas, incluindo-os na extração.
        /// </summary>
        private void AddFormulaUsedFields(DataRow drSource)
        {
            DataRow dataStore = drSource.GetParentRow("TabelaFonteDeDados");
            foreach (DataRow drFields in dataStore.GetChildRows("TabelaMapeamento"))
            {
                // Filtra os mapeamentos que não são campos da tabela..
                string srcTable = drFields["TabelaEntrada"].ToString();
                if(srcTable != "-- Fórmula --")
                {
                    continue;
                }

                // The mapping field with its first character removed is the formula name, matched
                // exactly against Nome in the TabelaTransformação rows.
                string FormulaName = drFields["CampoEntrada"].ToString().Substring(1);
                foreach (DataRow trans in dataStore.GetChildRows("TabelaTransformação"))
                {
                    if (trans["Nome"].ToString() != FormulaName)
                    {
                        continue;
                    }

                    string formula = trans["Fórmula"].ToString();
                    // Every <<...>> pair contributes its inner text as a field name; 'A +
                    // <<CLIENTE.NOME>> + <<ID>>' adds 'CLIENTE.NOME' and 'ID'. An opening <<
                    // without a closing >> ends the scan.
                    int formulaPos = formula.IndexOf("<<");
                    while (formulaPos > -1)
                    {
                        int lastBracket = formula.IndexOf(">>", formulaPos);
                        if(lastBracket > -1)
                        {
                            formulaPos += "<<".Length;
                            String fieldName = formula.Substring(formulaPos, lastBracket - formulaPos);
                            if (!_fieldNames.Contains(fieldName))
                                _fieldNames.Add(fieldName);
                            formulaPos = formula.IndexOf("<<", lastBracket);
                        }
                        else
                        {
                            formulaPos = -1;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Logs one of two start messages depending on the connector Name and returns
        /// GetDataReader's result, which is null when extraction failed.
        /// </summary>
        protected override DbDataReader ExtractData()
        {
            if (Name.Equals("RETORNA_SUCESSO"))
                AddLog("Carregando Documentos para Limpeza das Tabelas Intermediarias do SAP.");
            else
                AddLog("Extraindo dados da origem (BD)");

            return GetDataReader();
        }

        /// <summary>
        /// Logs the known destination row counts, then claims source rows for this run when batch
        /// control is on. Errors while building the count message go only to the event log and
        /// don't stop the marking step.
        /// </summary>
        public override void doBeforeExtraction(ETLExtraction extraction)
        {
            try
            {
                List<string> TablesListDestRows = new List<string>();
                if (_listTablesDestRows != null)
                {
                    foreach (string value in _listTablesDestRows.Keys)
                    {
                        // A null count is shown as N/D.
                        if (_listTablesDestRows[value].HasValue)
                            TablesListDestRows.Add(string.Format("(Tabela: '{0}': '{1}') ", value, _listTablesDestRows[value]));
                        else
                            TablesListDestRows.Add(string.Format("(Tabela: '{0}': '{1}') ", value, "N/D"));
                    }
                    string msg = string.Empty;
                    if (_listTablesDestRows.Count == 1)
                        msg = "Registros na Tabela do Destino: ";
                    else
                        msg = "Registros nas Tabelas do Destino: ";
                    foreach (string table in TablesListDestRows)
                    {
                        msg += table;
                    }
                    AddLog(msg);
                }
            }
            catch (Exception excPW)
            {
                string strError = string.Format("Falha ao recuperar os registros da(s) Tabela(s) '{0}': '{1}' - StackTrace: {2}.", "Destino", excPW.Message, excPW.StackTrace);
                if (excPW.InnerException != null)
                    strError += string.Format("InnerException: {0} - StackTrace: {1}.", excPW.InnerException.Message, excPW.InnerException.StackTrace);
                ETLUtils.ETLWriteEventLog("PW.ETL", strError, EventLogEntryType.Error);
            }

            // Marcação de registros para processamento
            if (controleLote)
            {
                // Cleared first so doAfterStep sees no table unless the single-entry case below
                // sets one; batch control needs exactly one source entry, and with several tables
                // only a log line is written.
                updateTableName = "";
                // executa apenas se for select em uma única tabela
                if (_tableNames.Count == 1)
                {
                    AddLog("Marcando registros com o identificador de lote");

                    // Derives the table to update: for a stored query, the first word after ' FROM
                    // ' once line breaks become spaces; otherwise the whole entry. 'SELECT * FROM
                    // TAB_X WHERE A = 1' gives 'TAB_X'. The result is upper-cased.
                    string fromClause = _tableNames[0].Replace(Environment.NewLine, " ").ToUpper();
                    if (fromClause.Contains(" FROM "))
                    {
                        int index = fromClause.IndexOf(" FROM ") + 6;
                        updateTableName = fromClause.Substring(index);
                        updateTableName = updateTableName.Trim().Split(' ')[0].Trim(); // obtem apenas o nome da tabela
                    }
                    else
                        updateTableName = fromClause;

                    // GetTableFullName is applied only when an owner is known; on SQL Server that
                    // strips any 'schema.' prefix.
                    if (!string.IsNullOrEmpty(_tableOwner))
                        updateTableName = GetTableFullName(_tableOwner, updateTableName);
                    string strSQL;
                    string strControl = "";
                    // Before claiming, the active thread identifiers are passed to
                    // DeadRecordUpdater, which releases rows held by identifiers outside that
                    // list, and the control column is set to '1' along with the identifier.
                    if (controleRegsMortos)
                    {
                        ETLContext.GetActiveThreadIDs(DeadRecordUpdater);
                        strControl = string.Format(", {0} = '1'", controlField);

                    }
                    // Only rows whose identifier column is NULL are claimed. With identifier
                    // column LOTE, control column SITUACAO and thread id T1 the text is 'UPDATE
                    // TAB_X SET LOTE = 'T1' , SITUACAO = '1' WHERE LOTE IS NULL'.
                    strSQL = string.Format("UPDATE {0} SET {1} = '{2}' {3} WHERE {1} IS NULL",
                                           updateTableName,
                                           guidField,
                                           ETLContext.GetThreadID(),
                                           strControl);

                    // ExecuteCommand returns 0 on failure, so a logged count of zero can also mean
                    // the UPDATE failed.
                    int registersCount = ExecuteCommand(strSQL);

                    AddLog(string.Format("{0} registro(s) marcado(s) com o ideintificador de lote", registersCount));
                }
                else
                    AddLog("Controle de lote não suportado em fontes de dados utilizando joins");
            }
        }

        /// <summary>
        /// Releases rows whose batch identifier is not among the given ones and whose control
        /// column is not '2', setting the identifier back to NULL so a later run can claim them.
        /// Example: ids [T1, T2] produce 'NOT IN ('T1','T2')'. Runs when either a table name is set
        /// or the list has entries.
        /// </summary>
        public void DeadRecordUpdater(List<string> idList)
        {
            if (!string.IsNullOrEmpty(updateTableName) || idList.Count > 0)
            {
                AddLog("Limpando identificadores de lote inválidos");

                StringBuilder strIds = new StringBuilder();
                foreach (string threadID in idList)
                {
                    strIds.AppendFormat("'{0}',", threadID);
                }
                String ids = strIds.ToString().TrimEnd(new char[] { ',' });
                String strSQL = string.Format(@"UPDATE {0} SET {1} = NULL 
                        WHERE ({1} NOT IN ({2})) AND ({1} IS NOT NULL) AND ({3} <> '2')",
                        updateTableName,
                        guidField,
                        ids,
                        controlField);

                int registersCount = ExecuteCommand(strSQL);
                AddLog(string.Format("{0} registro(s) de lote inválido(s) limpo(s)", registersCount));
            }
        }

        /// <summary>
        /// After a step, rows claimed by this thread's identifier get control value '2', which
        /// keeps DeadRecordUpdater from releasing them; this runs only with dead-record control and
        /// a table name from doBeforeExtraction.
        /// </summary>
        public override void doAfterStep(ETLExtraction extraction)
        {
            // avisa o grid que terminou de processar registros
            if (!string.IsNullOrEmpty(updateTableName) && controleRegsMortos)
            {
                AddLog("Marcando registros processados");
                string strSQL = string.Format("UPDATE {0} SET {1} = '2' WHERE {2} = '{3}'",
                        updateTableName, controlField, guidField, ETLContext.GetThreadID());
                ExecuteCommand(strSQL);
                AddLog("Registros processados marcados");
            }
        }

        /// <summary>
        /// Runs a non-query statement with no timeout (CommandTimeout 0 means wait without limit)
        /// and returns the affected-row count. Failures are logged and reported as 0, and the
        /// connection is closed in finally.
        /// </summary>
        private int ExecuteCommand(string commandText)
        {
            try
            {
                // conecta ao banco
                ConnectToDatabase();

                //cria comando
                DbCommand command = DataAccess.CreateCommand(commandText);
                command.CommandTimeout = 0;
                command.CommandType = CommandType.Text;

                // executa comando
                return command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                AddLog("Erro ao executar comando." + e.Message);
                return 0;
            }
            finally
            {
                if (DataAccess.Connected)
                    DataAccess.CloseConnection();
            }
        }

        /// <summary>
        /// Type describing this connector's parameters.
        /// </summary>
        public Type GetParametersType()
        {
            return typeof(DatabaseParams);
        }

        /// <summary>
        /// Destination row counts per table, null when unknown. Clone passes the same dictionary to
        /// copies; doBeforeExtraction logs it and ExecuteInsertPerformatico tests for a zero count.
        /// </summary>
        Dictionary<string, long?> _listTablesDestRows;
        public Dictionary<string, long?> ListTablesDestRows
        {
            get
            {
                return _listTablesDestRows;
            }
            set
            {
                _listTablesDestRows = value;
            }
        }

        /// <summary>
        /// Prepares the connector from a data-source row and must precede extraction or loading. It
        /// reads the table text, field list and batch-control flags (source side), picks the
        /// connection parameter by side, replaces DataAccess with a new instance for that
        /// connection file, and appends the table names. DataAccess has to be set before the call,
        /// because the new instance is created through it. Names are appended, so a second Setup on
        /// the same instance adds to the earlier list.
        /// </summary>
        public void Setup(DataRow dataSourceRow, bool isOrigin, JobParams jobParams)
        {
            List<String> lstauxTableNames = new List<string>();
            String sTable = dataSourceRow["BD_Tabela"] == DBNull.Value ? string.Empty : (string)dataSourceRow["BD_Tabela"];
            // Query detection trims leading spaces here, so ' select ...' counts as a query and is
            // never split on commas.
            bool sqlQuery = sTable.TrimStart().ToUpper().StartsWith("SELECT");

            // Commas split the text into several source tables only on the source side and only
            // for plain table names; 'dbo.A,dbo.B' later yields A and B.
            if ((sTable.Contains(",") & isOrigin & !sqlQuery))
            {
                string[] lstTables = sTable.Split(new char[] { ',' });
                if (lstTables.Length > 1)
                {
                    foreach (string table in lstTables)
                    {
                        lstauxTableNames.Add(table);
                    }
                }
                else
                    sTable = lstTables[0];

            }

            DataRow drSource = dataSourceRow.GetParentRow("TabelaFonteDeDados");
            Int32 fonteID = (Int32)(drSource["Id"]);

            _updateExistingRecords = false;
            JobParam updateParam = jobParams.FindParam("UpdateExistingRecords");
            // A missing parameter leaves updates off; otherwise Convert.ToBoolean decides.
            if (updateParam != null)
                _updateExistingRecords = Convert.ToBoolean(updateParam.Value);

            String sParamName;
            // Source side: ConnectionSource parameter, mapped fields and DISTINCT flag; the
            // identifier and control columns are read only when batch control is on.
            if (isOrigin)
            {
                sParamName = "ConnectionSource";

                // Usado somente na origem (Modo debug);
                AddSourceFields(dataSourceRow);
                _distinct = ETLDataUtils.GetBooleanValue(dataSourceRow["BD_Distinct"]);
                this.controleLote = ETLDataUtils.GetBooleanValue(dataSourceRow["BD_ControleLote"]);
                if (this.controleLote)
                {
                    this.guidField = Convert.ToString(dataSourceRow["BD_GUIDField"]);
                    this.controleRegsMortos = ETLDataUtils.GetBooleanValue(dataSourceRow["BD_ControleRegsMortos"]);
                    this.controlField = Convert.ToString(dataSourceRow["BD_ControlField"]);
                }


            }
            else
            {
                // Destination side uses ConnectionDest and requires a table name.
                sParamName = "ConnectionDest";
                if (sTable == String.Empty)
                    throw new ETLException("Tabela do destino não foi informada");
            }

            CurrentJobParams = jobParams;
            DataSourceRow = dataSourceRow;

            string sConnectionFile = string.Empty;
            JobParam paramConnectionRef = jobParams.FindParam(sParamName);

            if (paramConnectionRef != null)
                sConnectionFile = paramConnectionRef.Value.ToString();
            // A blank parameter value keeps any connection file set earlier; if none was ever set,
            // the block below throws naming the missing parameter.
            if (sConnectionFile.Trim() != String.Empty)
                this._connectionFile = sConnectionFile;
            try
            {
                if (!string.IsNullOrEmpty(_connectionFile))
                {
                    // The connection is configured here, TableOwner is read, and the finally
                    // closes it if open; later methods reopen it through ConnectToDatabase.
                    DataAccess = DataAccess.CreateNewDataAccess(_connectionFile);
                    DataAccess.ConnectToDatabase(_connectionFile.ToLower());
                    _tableOwner = DataAccess.TableOwner;
                }
                else
                    throw new Exception(String.Format("Parâmetro '{0}' não encontrado na lista de Parâmetros", sParamName));
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (DataAccess.Connected)
                    DataAccess.CloseConnection();
            }

            JobParam oracleBatchSize = jobParams.FindParam("OracleBatchSize");
            // Int32.TryParse writes 0 into the field when the text is not a number, so a malformed
            // parameter turns the default 50 into 0.
            if (oracleBatchSize != null)
                Int32.TryParse(oracleBatchSize.Value.ToString(), out _oracleBatchSize);

            // Several tables: each loses its 'schema.' prefix (the part after the first dot). One
            // table: the prefix is dropped unless the text is a query.
            if (lstauxTableNames != null && lstauxTableNames.Count > 1)
            {
                foreach (string auxTable in lstauxTableNames)
                    _tableNames.Add(auxTable.Contains(".") ? auxTable.Split('.')[1] : auxTable);
            }
            else if (sTable != String.Empty)
                _tableNames.Add(sTable.Contains(".") && !sqlQuery ? sTable.Split('.')[1] : sTable);

            _dataSourceRow = dataSourceRow;
        }

        /// <summary>
        /// Counts rows of one table, opening the connection if needed and closing it afterwards;
        /// any failure is written to the event log and yields null.
        /// </summary>
        private Int64? RecuperaTotalRegistros(string databaseTableName)
        {
            long? qtdRow = null;

            if (!DataAccess.Connected)
                DataAccess.OpenConnection();
            try
            {
                qtdRow = Convert.ToInt64(DataAccess.ExecuteScalar("SELECT COUNT(*) FROM " + databaseTableName));
            }
            catch (Exception excPW)
            {
                string strError = string.Format("Falha ao recuperar os registros da Tabela '{0}': '{1}' - StackTrace: {2}.", databaseTableName, excPW.Message, excPW.StackTrace);
                if (excPW.InnerException != null)
                    strError += string.Format("InnerException: {0} - StackTrace: {1}.", excPW.InnerException.Message, excPW.InnerException.StackTrace);
                ETLUtils.ETLWriteEventLog("PW.ETL", strError, EventLogEntryType.Error);
            }
            finally
            {
                if (DataAccess.Connected)
                    DataAccess.CloseConnection();
            }
            return qtdRow;
        }

        /// <summary>
        /// Deletes source rows that match the same filters used for extraction, only when there is
        /// exactly one source entry. It opens DataAccess.Connection directly rather than through
        /// ConnectToDatabase, so it relies on the connection configured during Setup; errors,
        /// including one from opening, are logged and not rethrown.
        /// </summary>
        public void RemoveData()
        {
            try
            {
                if (_tableNames.Count == 1)
                {
                    string strSQL = string.Format("DELETE FROM {0} ", _tableNames[0]);
                    using (DbCommand command = DataAccess.CreateCommand(strSQL))
                    {
                        AddWhereClause(command);
                        TraceSQL(command);

                        DataAccess.Connection.Open();

                        try
                        {
                            command.ExecuteNonQuery();
                        }
                        finally
                        {
                            DataAccess.CloseConnection();
                        }
                    }
                    AddLog("Dados da origem removidos com sucesso");
                }
                else
                    AddLog("Não será possível remover os dados da origem, pois trata-se de uma VIEW");
            }
            catch (Exception e)
            {
                AddLog("Erro ao remover dados: {0}", e.Message);
                AddLogDetail("Erro ao remover dados: {0}", e.Message);
            }
        }

        public string GetConnectorDescription()
        {
            return "Banco de Dados";
        }

        /// <summary>
        /// Reads unique indexes for the destination table from the PWF_DBOBJECT catalog tables,
        /// keeping indexes whose DOI_INDEXTYPE is 'Y', and groups their columns by index name. A
        /// column name missing from the DataTable yields a null entry from Columns[...].
        /// </summary>
        private Dictionary<string, List<DataColumn>> GetUniqueConstraints(DataTable dtDestination)
        {
            ParameterList parameters = new ParameterList();
            Dictionary<string, List<DataColumn>> lstUnique = new Dictionary<string, List<DataColumn>>();
            parameters.AddParameter("O.DBO_OBJECTNAME", Operator.Equal, dtDestination.TableName, Condition.And);
            parameters.AddParameter("I.DOI_INDEXTYPE", Operator.Equal, "Y", Condition.Undefined);
            DataTable dtUnique = DataAccess.Select("PWF_DBOBJECT_INDEXINFO", "SELECT DOI_INDEXNAME , A.DBA_NAME " +
                @" FROM PWF_DBOBJECT_INDEX I 
			    INNER JOIN PWF_DBOBJECT O ON (O.DBO_ID = I.DBO_ID)INNER JOIN PWF_DBOBJECT_INDEXINFO C ON C.DOI_ID = I.DOI_ID
			    INNER JOIN PWF_DBATTRIBUTE A ON (C.DBA_ID = A.DBA_ID)", parameters);
            if (dtUnique != null && dtUnique.Rows != null && dtUnique.Rows.Count > 0)
            {
                foreach (DataRow drUnique in dtUnique.Rows)
                {
                    string consName = drUnique["DOI_INDEXNAME"].ToString();
                    if (lstUnique.ContainsKey(consName))
                        lstUnique[consName].Add(dtDestination.Columns[drUnique["DBA_NAME"].ToString()]);
                    else
                    {
                        List<DataColumn> columns = new List<DataColumn>();
                        columns.Add(dtDestination.Columns[drUnique["DBA_NAME"].ToString()]);
                        lstUnique.Add(consName, columns);
                    }
                }
            }

            return lstUnique;
        }

        public string GetMessagemDestination
        {
            get { return "Carregando dados para o destino (BD)"; }
        }

        /// <summary>
        /// Returns the destination structure, building and caching it on first request. Built
        /// structures get AllowDBNull from provider schema information and, for string columns, a
        /// MaxSize extended property; these come from a SchemaOnly reader over a query that matches
        /// no rows. Unique indexes from the catalog become UniqueConstraints. The method then fills
        /// _primaryKeys. An empty name means the first entry of _tableNames.
        /// </summary>
        public DataTable GetDestinationStructure(string tableName, bool escrevelog)
        {
            ConnectToDatabase();

            DataTable dtStructure = null;
            try
            {
                if (tableName == String.Empty)
                    tableName = _tableNames[0];
                string dataTableName = GetTableFullName(_tableOwner, tableName);
                // Cache hits return a Clone, so callers can add rows without touching the cached
                // copy. On a miss the freshly built table itself is cached and returned.
                if (_tableSchema.ContainsKey(dataTableName))
                {
                    if (_tableSchema.TryGetValue(dataTableName, out dtStructure))
                    {
                        dtStructure = dtStructure.Clone();
                    }
                }

                if (dtStructure == null)
                {
                    dtStructure = DataAccess.GetTableStructure(dataTableName);
                    // Tenta obter o tamanho dos campos da tabela destino (Apenas campos String);
                    if (DataAccess.DatabaseType == ETLDatabaseType.Oracle)
                    {
                        // ROWNUM < 0 matches no rows, so only the schema comes back; the Teradata,
                        // SQL Server and MySql branches use WHERE 0=1 for the same result. Other
                        // database types get no AllowDBNull or MaxSize adjustment.
                        DbCommand command = DataAccess.CreateCommand(string.Format("SELECT * FROM {0} WHERE ROWNUM < 0", dataTableName));
                        using (DbDataReader reader = command.ExecuteReader(CommandBehavior.SchemaOnly))
                        {
                            DataTable SchemaInfoTable = reader.GetSchemaTable();
                            foreach (DataColumn column in dtStructure.Columns)
                            {
                                // Schema rows are matched by exact column name, through a filter
                                // expression that puts the name in quotes.
                                DataRow[] drMetadata = SchemaInfoTable.Select(string.Format("ColumnName = '{0}'", column.ColumnName));
                                if (drMetadata.Length > 0)
                                {
                                    column.AllowDBNull = (bool)drMetadata[0]["AllowDBNull"];
                                    if (column.DataType == typeof(string))
                                    {
                                        if (!column.ExtendedProperties.Contains("MaxSize"))
                                            column.ExtendedProperties.Add("MaxSize", drMetadata[0]["ColumnSize"]);
                                    }
                                }
                            }
                        }
                    }
                    else if (DataAccess.DatabaseType == ETLDatabaseType.Teradata)
                    {
                        DbCommand command = DataAccess.CreateCommand(string.Format("SELECT * FROM {0} WHERE 0=1", dataTableName));
                        using (DbDataReader reader = command.ExecuteReader(CommandBehavior.SchemaOnly))
                        {
                            DataTable SchemaInfoTable = reader.GetSchemaTable();
                            int ColumnNameOrdinal = SchemaInfoTable.Columns["ColumnName"].Ordinal;
                            int ColumnSizeOrdinal = SchemaInfoTable.Columns["ColumnSize"].Ordinal;
                            int AllowDBNullOrdinal = SchemaInfoTable.Columns["AllowDBNull"].Ordinal;
                            foreach (DataRow drSchema in SchemaInfoTable.Rows)
                            {
                                foreach (DataColumn column in dtStructure.Columns)
                                {
                                    if (drSchema[ColumnNameOrdinal].ToString() == column.ColumnName)
                                    {
                                        column.AllowDBNull = (bool)drSchema[AllowDBNullOrdinal];
                                        if (column.DataType == typeof(string))
                                        {
                                            if (!column.ExtendedProperties.Contains("MaxSize"))
                                                column.ExtendedProperties.Add("MaxSize", drSchema[ColumnSizeOrdinal]);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (DataAccess.DatabaseType == ETLDatabaseType.SQLServer || DataAccess.DatabaseType == ETLDatabaseType.MySql)
                    {
                        DbCommand command = DataAccess.CreateCommand(string.Format("SELECT * FROM {0} WHERE 0=1", dataTableName));
                        using (DbDataReader reader = command.ExecuteReader(CommandBehavior.SchemaOnly))
                        {
                            DataTable SchemaInfoTable = reader.GetSchemaTable();
                            int ColumnNameOrdinal = SchemaInfoTable.Columns["ColumnName"].Ordinal;
                            int ColumnSizeOrdinal = SchemaInfoTable.Columns["ColumnSize"].Ordinal;
                            int AllowDBNullOrdinal = SchemaInfoTable.Columns["AllowDBNull"].Ordinal;
                            foreach (DataRow drSchema in SchemaInfoTable.Rows)
                            {
                                foreach (DataColumn column in dtStructure.Columns)
                                    if (drSchema[ColumnNameOrdinal].ToString() == column.ColumnName)
                                    {
                                        column.AllowDBNull = (bool)drSchema[AllowDBNullOrdinal];
                                        if (column.DataType == typeof(string))
                                            if (!column.ExtendedProperties.Contains("MaxSize"))
                                                column.ExtendedProperties.Add("MaxSize", drSchema[ColumnSizeOrdinal]);
                                    }
                            }
                        }
                    }
                    // Any failure while adding unique constraints marks the structure with
                    // NAO_VERIFICADA instead of failing; GetConstraints then queries the catalog
                    // again.
                    try
                    {
                        Dictionary<string, List<DataColumn>> lstUnique = GetUniqueConstraints(dtStructure);
                        foreach (string consName in lstUnique.Keys)
                        {
                            UniqueConstraint unique = new UniqueConstraint(consName, lstUnique[consName].ToArray());
                            if (!dtStructure.Constraints.Contains(unique.ConstraintName))
                                dtStructure.Constraints.Add(unique);
                        }

                    }
                    catch (Exception)
                    {
                        dtStructure.ExtendedProperties["NAO_VERIFICADA"] = true;
                    }
                    // TryAdd keeps the first table cached when two threads build the same
                    // structure; the other thread still returns its own table.
                    _tableSchema.TryAdd(dataTableName, dtStructure);
                    AddLog(String.Format("Estrutura da tabela '{0}' adicionada ao cache.", dtStructure.TableName));
                }

                _primaryKeys.Clear();
                // Configured PK rows take precedence: a row counts when its TabelaPK equals the
                // structure's table name and the column exists; every row that doesn't match adds
                // the table's own primary-key columns instead. With no PK rows at all, only the
                // table's own key is used. Duplicates are skipped in both cases.
                DataRow[] drPK = base.DataSourceRow.GetChildRows("FonteDeDadosPK");
                if (drPK == null || drPK.Length == 0)
                {
                    foreach (DataColumn column in dtStructure.PrimaryKey)
                    {
                        if (!_primaryKeys.Contains(column.ColumnName))
                            _primaryKeys.Add(column.ColumnName);
                    }
                }
                else
                {
                    foreach (DataRow pk in drPK)
                    {
                        if (dtStructure.TableName == pk["TabelaPK"].ToString() &&
                            dtStructure.Columns.Contains(pk["CampoPK"].ToString()) &&
                            !_primaryKeys.Contains(Convert.ToString(pk["CampoPK"])))
                            _primaryKeys.Add(Convert.ToString(pk["CampoPK"]));
                        else
                        {
                            foreach (DataColumn column in dtStructure.PrimaryKey)
                                if (!_primaryKeys.Contains(column.ColumnName))
                                    _primaryKeys.Add(column.ColumnName);
                        }
                    }
                }
            }
            finally
            {
                if (DataAccess.Connected)
                    DataAccess.CloseConnection();
            }
            return dtStructure;
        }

        /// <summary>
        /// Always reports that the row does not exist.
        /// </summary>
        public bool Exists(DataRow NewRow, DataTable StructureTable)
        {
            return false;
        }

        /// <summary>
        /// Splits incoming rows into updates and inserts by primary key. Existing destination rows
        /// are fetched in groups, loaded into a copy of the table structure as unchanged rows and
        /// overwritten with the incoming non-key values, which leaves them Modified; the incoming
        /// row is then removed. Remaining rows are merged at the end. The destination must have
        /// exactly one primary-key column, otherwise an exception is thrown.
        /// </summary>
        private DataTable VerificaRegistrosUpdate(DataTable dtDestination)
        {
            if (!(dtDestination.Rows.Count > 0))
            {
                AddLog("Não será verificado registros para atualização!");
                return dtDestination;
            }
            AddLog("Preparando para verificar registros que deveram ser atualizados...");
            string dataTableName = GetTableFullName(_tableOwner, dtDestination.TableName);

            List<string> keys = new List<string>();
            
            // The key comes from DataAccess.GetTableStructure, not from _primaryKeys.
            DataTable dtStructureDest = DataAccess.GetTableStructure(dtDestination.TableName);
            foreach (DataColumn column in dtStructureDest.PrimaryKey)
                if (!keys.Contains(column.ColumnName))
                    keys.Add(column.ColumnName);

            if (keys.Count == 0)
            {
                throw new Exception(String.Format("ATENÇÃO!!!! Não foi possível identificar a Chave Primaria da Tabela '{0}'. Não será possível processar a atualização!", dtDestination.TableName));
            }
            else if (keys.Count > 1)
            {
                throw new Exception(String.Format("ATENÇÃO!!!! Foram identificos {0} campos como Chaves Primaria da Tabela '{1}'. Não será possível processar a atualização!", keys.Count, dtDestination.TableName));
            }

            ParameterList parameters = new ParameterList();
            List<ParameterList> lstParameters = new List<ParameterList>();
            string keyColumn = keys[0];

            // Key values are sent as IN parameters in groups of 200; 450 rows make groups of 200,
            // 200 and 50, the last one added after the loop.
            foreach (DataRow dr in dtDestination.Rows)
            {
                parameters.AddParameter(keyColumn, Operator.In, dr[keyColumn], Condition.And);
                if (parameters.Count == 200)
                {
                    lstParameters.Add(parameters);
                    parameters = new ParameterList();
                }
            }
            // The total row count is only logged; a failure here is ignored.
            try
            {
                Int64 countRows = Convert.ToInt64(DataAccess.ExecuteScalar("SELECT count(*) FROM " + dataTableName));
                AddLog(String.Format("Existem '{0}' registros na tabela de destino '{1}'", countRows, dataTableName));
            }
            catch (Exception)
            {

            }
            
             if (parameters.Count > 0)
                lstParameters.Add(parameters);

            if (lstParameters.Count > 0)
            {
                AddLog("Aguarde verificando...");
                Stopwatch sw = new Stopwatch();
                sw.Start();
                foreach (ParameterList parametersList in lstParameters)
                {
                    // Logs a progress line about once a minute while groups are checked.
                    if (sw.Elapsed >= TimeSpan.FromMinutes(1))
                    {
                        // avisa o grid de posição
                        AddLog("Aguarde verificando...");
                        sw.Stop();
                        sw.Restart();
                    }

                    try
                    {
                        DataTable dtTemp = InternalSelect(dataTableName, parametersList, 0);
                        if (dtTemp.Rows.Count > 0)
                        {
                            dtStructureDest.Merge(dtTemp);
                            foreach (DataRow dr in dtTemp.Rows)
                            {
                                DataRow drTemp = dtStructureDest.LoadDataRow(dr.ItemArray, true);

                                // Finds the incoming row with the same key through a DataView
                                // sorted on the key column; only the first match is copied and
                                // removed.
                                DataRowView[] filhos = new DataView(dtDestination, string.Empty, keyColumn, DataViewRowState.CurrentRows).FindRows(dr[keyColumn]);
                                if (filhos.Length > 0)
                                {
                                    foreach (DataColumn column in dtDestination.Columns)
                                    {
                                        if (!keys.Contains(column.ColumnName))
                                            drTemp[column.ColumnName] = filhos[0][column.ColumnName];
                                    }
                                    dtDestination.Rows.Remove(filhos[0].Row);
                                }
                            }
                        }
                    }
                    catch (Exception excPW)
                    {
                        string strError = string.Format("Falha ao verificar se o registro existe na Tabela '{0}': '{1}' - StackTrace: {2}.", dtDestination.TableName, excPW.Message, excPW.StackTrace);
                        if (excPW.InnerException != null)
                            strError += string.Format("InnerException: {0} - StackTrace: {1}.", excPW.InnerException.Message, excPW.InnerException.StackTrace);
                        ETLUtils.ETLWriteEventLog("PW.ETL", strError, EventLogEntryType.Error);
                        throw excPW;
                    }
                    finally
                    {
                        if (DataAccess.Connected)
                            DataAccess.CloseConnection();
                    }
                }
                sw.Stop();
            }
            // Rows with no existing match are merged last, after the updated ones.
            dtStructureDest.Merge(dtDestination);
            return dtStructureDest;
        }

        /// <summary>
        /// Selects all columns for the given parameters, retrying on failure: the call made with
        /// retry 0 allows four attempts in total, with a 2-second pause before the third. Each
        /// failure goes to the event log with the thread id; the fourth throws with the composed
        /// message.
        /// </summary>
        private DataTable InternalSelect(string tableName, ParameterList parameters, int retry)
        {
            try
            {
                return DataAccess.Select(tableName, "SELECT * FROM " + tableName, parameters);
            }
            catch (Exception excPW)
            {
                string strError = string.Empty;
                string strMsgRetry = "1ª tentativa";
                if (retry != 0)
                    strMsgRetry = string.Format("{0}ª tentativa", retry);
                if (retry < 3)
                    strMsgRetry += " será realizada uma nova tentativa";
                strError = string.Format("Falha ao executar consultar registros para atualização da Tabela '{0}' - Thread: '{1}' - {2} - Erro: '{3}' - StackTrace: {4}.", tableName, Thread.CurrentThread.ManagedThreadId, strMsgRetry, excPW.Message, excPW.StackTrace);
                if (excPW.InnerException != null)
                    strError += string.Format("InnerException: {0} - StackTrace: {1}.", excPW.InnerException.Message, excPW.InnerException.StackTrace);
                ETLUtils.ETLWriteEventLog("PW.ETL", strError, EventLogEntryType.Error);
                if (retry >= 3)
                    throw new Exception(strError);
                retry++;
                if (retry == 2)
                    Thread.Sleep(2000);
                return InternalSelect(tableName, parameters, retry);
            }
        }

        /// <summary>
        /// Entry point for loading: with UpdateExistingRecords the rows pass through
        /// VerificaRegistrosUpdate first, so the batch sees Modified rows for existing keys and the
        /// remaining rows as before.
        /// </summary>
        public void SaveData(DataTable dtDestination)
        {
            AddLog(string.Format("Preparando para Salvar '{0}' registro(s), para a tabela '{1}'", dtDestination.Rows.Count, dtDestination.TableName));
            if (_updateExistingRecords)
            {
                InternalSaveData(VerificaRegistrosUpdate(dtDestination));
            }
            else
                InternalSaveData(dtDestination);
        }

        /// <summary>
        /// Closes and reopens the connection before writing. At Debug level without updates,
        /// BatchInsert returns an error table whose LineRegister values index dtDestination rows,
        /// and each message becomes that row's RowError; indexes that don't resolve are ignored.
        /// Otherwise ExecuteBatch writes the rows. Any exception is logged and rethrown as a new
        /// Exception carrying the text only.
        /// </summary>
        private void InternalSaveData(DataTable dtDestination)
        {
            if (DataAccess.Connected)
                DataAccess.CloseConnection();

            // Esse método é necessário para efetuar a inclusão de registros que possula violação de constraint. quando o DEBUG = true
            ConnectToDatabase();
            try
            {
                int rowCount = dtDestination.Rows.Count;
                if (rowCount > 0)
                {
                    AddLog(string.Format("Preparando para importar '{0}' registro(s), para a tabela '{1}'", rowCount, dtDestination.TableName));
                    if (LogLevel == ETLLogLevel.Debug && !_updateExistingRecords)
                    {
                        // Debug precisa mostrar onde está a inconsistencia
                        DataTable dtErros = DataAccess.BatchInsert(dtDestination, true);
                        foreach (DataRow drLogBatch in dtErros.Rows)
                        {
                            int registerLine = Convert.ToInt32(drLogBatch["LineRegister"]);
                            string message = Convert.ToString(drLogBatch["Message"]);
                            try
                            {
                                dtDestination.Rows[registerLine].RowError = message;
                            }
                            catch{}
                        }
                    }
                    else
                    {
                        _execucaoPerformatica = false;
                        ExecuteBatch(dtDestination);
                    }
                    AddLog(string.Format("Registro Importado para a tabela '{0}' com sucesso!", dtDestination.TableName));
                }
                else
                    AddLog(string.Format("Nenhum registro será para importado para a tabela '{0}'", dtDestination.TableName));
            }
            catch (Exception excPW)
            {
                string strError = string.Format("Falha ao Salvar a Tabela '{0}': '{1}' - StackTrace: {2}.", dtDestination.TableName, excPW.Message, excPW.StackTrace);
                if (excPW.InnerException != null)
                    strError += string.Format("InnerException: {0} - StackTrace: {1}.", excPW.InnerException.Message, excPW.InnerException.StackTrace);
                ETLUtils.ETLWriteEventLog("PW.ETL", strError, EventLogEntryType.Error);
                throw new Exception(strError);
            }
            finally
            {
                if (DataAccess.Connected)
                    DataAccess.CloseConnection();
            }
        }

        /// <summary>
        /// On Oracle, new rows are copied into dtApply and inserted with BatchInsertOracle; a
        /// FrameworkDataBaseException flags failing rows and, if at least one row did not fail,
        /// SaveCorrectRows retries the rest. Modified rows are then written by the overload below.
        /// Other databases send the whole table through DataAccessBatch with batch size 5. Row
        /// positions in the view and in dtApply line up because dtApply is filled from view.ToTable
        /// in the same order, which SetRowError relies on.
        /// </summary>
        private void ExecuteBatch(DataTable dtDestination)
        {
            if (DataAccess.DatabaseType == ETLDatabaseType.Oracle)
            {
                DataView view = new DataView(dtDestination);
                view.RowStateFilter = DataViewRowState.Added;
                if (view.Count != 0)
                {
                    DataTable dtApply = dtDestination.Clone();
                    dtApply.Merge(view.ToTable());
                    try
                    {
                        DataAccess.BatchInsertOracle(dtApply);
                    }
                    catch (FrameworkDataBaseException fdbEx)
                    {
                        DataColumn dcError = dtApply.Columns.Add("erroFrameworkEx", typeof(Boolean));
                        int auxAcertaCount = SetRowError(view, dtApply, fdbEx, dcError);
                        if (auxAcertaCount < dtApply.Rows.Count)
                            SaveCorrectRows(dtApply, dcError);
                    }
                    finally
                    {
                        dtApply.Clear();
                        view.Dispose();
                    }
                }
                ExecuteBatch(dtDestination, DataViewRowState.ModifiedCurrent);
            }
            else
                DataAccessBatch(dtDestination, 5);
        }

        /// <summary>
        /// Writes the table in batches of the given size through DataAccess.Batch; failures are
        /// logged to the job and event logs and rethrown as a new Exception.
        /// </summary>
        private void DataAccessBatch(DataTable dtDestination, int batchSize)
        {
            string tabela = dtDestination.TableName;
            try
            {
                DataAccess.Batch(dtDestination, tabela, batchSize);
            }
            catch (Exception excPW)
            {
                AddLog(string.Format("Falha ao Salvar os registros processados na Tabela: '{0}', favor verificar o Log de Eventos do Windows para mais detalhes.", tabela));
                string strError = string.Format("Falha ao Salvar os registros processados na Tabela '{0}': '{1}' - StackTrace: {2}.", dtDestination.TableName, excPW.Message, excPW.StackTrace);
                if (excPW.InnerException != null)
                    strError += string.Format("InnerException: {0} - StackTrace: {1}.", excPW.InnerException.Message, excPW.InnerException.StackTrace);
                ETLUtils.ETLWriteEventLog("PW.ETL", strError, EventLogEntryType.Error);
                throw new Exception(strError);
            }
        }

        /// <summary>
        /// Writes rows in the given state, used with ModifiedCurrent. For each row that has an
        /// original version, the original values are loaded first as unchanged rows; the current
        /// rows from the view are then merged over them, which matches rows by the primary key
        /// Clone carries over when the table has one. After writing, dtApply is merged back into
        /// dtDestination with preserveChanges true.
        /// </summary>
        private void ExecuteBatch(DataTable dtDestination, DataViewRowState state)
        {
            DataView view = new DataView(dtDestination);
            view.RowStateFilter = state;

            if (view.Count > 0)
            {
                DataTable dtApply = dtDestination.Clone();
                foreach (DataRowView drView in view)
                {
                    if (drView.Row.HasVersion(DataRowVersion.Original))
                    {
                        Object[] row = new Object[dtDestination.Columns.Count];
                        foreach (DataColumn column in dtDestination.Columns)
                            row[column.Ordinal] = drView.Row[column, DataRowVersion.Original];
                        dtApply.LoadDataRow(row, true);
                    }
                }
                dtApply.Merge(view.ToTable());

                DataAccessBatch(dtApply, _oracleBatchSize);

                dtDestination.Merge(dtApply, true);
            }
        }

        /// <summary>
        /// Removes rows flagged in the error column and retries the rest through ExecuteBatch. The
        /// index moves forward only for kept rows, because Delete removes an Added row from Rows at
        /// once. A further failure repeats the flagging with the smaller set.
        /// </summary>
        private void SaveCorrectRows(DataTable dtApply, DataColumn dcError)
        {
            int i = 0;
            while (i < dtApply.Rows.Count)
            {
                if ((dtApply.Rows[i][dcError.ColumnName] != DBNull.Value) && (dtApply.Rows[i][dcError.ColumnName] != null)
                    && (Convert.ToBoolean(dtApply.Rows[i][dcError.ColumnName])))
                    dtApply.Rows[i].Delete();
                else
                    i++;
            }
            if (dtApply.Rows.Count > 0)
            {
                dtApply.Columns.Remove(dcError);
                DataAccess.CloseConnection();
                ExecuteBatch(dtApply);
            }
        }

        /// <summary>
        /// True only when no row has errors and the known destination count for this table is
        /// exactly 0.
        /// </summary>
        private bool ExecuteInsertPerformatico(DataTable dtDestination)
        {
            if (dtDestination.HasErrors)
            {
                AddLog("Os registros adicionados a tabela possuem erros!");
                return false;
            }

            else if (_listTablesDestRows != null && _listTablesDestRows.ContainsKey(dtDestination.TableName))
                if (_listTablesDestRows[dtDestination.TableName] == 0)
                    return true;
            return false;
        }

        /// <summary>
        /// Collects unique constraints by name from the DataTable and, when the structure carries
        /// NAO_VERIFICADA, adds the catalog's unique indexes; names already present keep their
        /// DataTable columns. Each constraint is cast to UniqueConstraint.
        /// </summary>
        private Dictionary<string, DataColumn[]> GetConstraints(DataTable dtDestination)
        {
            Dictionary<string, DataColumn[]> lstUnique = new Dictionary<string, DataColumn[]>();
            foreach (Constraint constra in dtDestination.Constraints)
            {
                UniqueConstraint unique = (UniqueConstraint)constra;
                DataColumn[] columns = unique.Columns;
                if (!lstUnique.ContainsKey(constra.ConstraintName) && constra.ConstraintName != "NAO_VERIFICADA")
                    lstUnique.Add(constra.ConstraintName, columns);
            }

            if (dtDestination.ExtendedProperties.Contains("NAO_VERIFICADA"))
            {
                Dictionary<string, List<DataColumn>> aux = GetUniqueConstraints(dtDestination);
                foreach (string consName in aux.Keys)
                {
                    if (!lstUnique.ContainsKey(consName))
                        lstUnique.Add(consName, aux[consName].ToArray());
                }
            }
            return lstUnique;
        }

        /// <summary>
        /// True when COUNT(*) with the given parameters finds at least one row.
        /// </summary>
        private bool PossuiViolacao(string tableName, ParameterList parameter)
        {
            long count = Convert.ToInt64(DataAccess.ExecuteScalar("SELECT COUNT(*) FROM " + tableName, parameter));
            if (count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// On first use fixes the limit as the largest multiple of the parameter count that stays
        /// below 1000, or the count itself when one more step would reach 1000: 3 gives 999, 7
        /// gives 994, 600 gives 600. Later calls reuse that limit whatever their own count.
        /// </summary>
        private bool AtingiuLimit(ParameterList parameter)
        {
            if (_limitParam == 0)
            {
                int paramValues = parameter.Count;
                int limitParam = paramValues;
                while (limitParam + paramValues < 1000)
                    limitParam += paramValues;
                _limitParam = limitParam;
            }
            if (parameter.Count >= _limitParam)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Alternative write path that chooses by database and update mode: Oracle updates go
        /// through ExecuteBatchOracle for modified rows, Oracle inserts through
        /// DataAccessBatchInsertOracle for added rows; elsewhere updates use DataAccessBatch with
        /// batch size 5 and inserts use BatchInsert, whose error rows become RowError on
        /// dtDestination. The view and temporary tables are released in finally.
        /// </summary>
        private void ExecuteBatchAlterado(DataTable dtDestination)
        {
            DataView view = null;
            DataTable dtApply = null;
            DataTable dtErros = null;
            try
            {
                if (DataAccess.DatabaseType == ETLDatabaseType.Oracle)
                {
                    view = new DataView(dtDestination);
                    if (_updateExistingRecords)
                        ExecuteBatchOracle(dtDestination, DataViewRowState.ModifiedCurrent, view);
                    else
                    {
                        view.RowStateFilter = DataViewRowState.Added;
                        if (view.Count != 0)
                        {
                            dtApply = dtDestination.Clone();
                            dtApply.Merge(view.ToTable());
                            DataAccessBatchInsertOracle(dtApply, view);
                        }
                    }
                }
                else
                {
                    if (_updateExistingRecords)
                    {
                        DataAccessBatch(dtDestination, 5);
                    }
                    else
                    {

                        if (DataAccess.DatabaseType == ETLDatabaseType.SQLServer)
                        {
                            dtErros = DataAccessBatchInsert(dtDestination);
                        }
                        else
                        {
                            dtErros = DataAccessBatchInsert(dtDestination);
                        }
                        if (dtErros != null && dtErros.Rows != null && dtErros.Rows.Count > 0)
                        {
                            AddLog("Marcação registros com erros...");
                            foreach (DataRow drLogBatch in dtErros.Rows)
                            {
                                int registerLine = Convert.ToInt32(drLogBatch["LineRegister"]);
                                string message = Convert.ToString(drLogBatch["Message"]);
                                try
                                {
                                    dtDestination.Rows[registerLine].RowError = message;
                                }
                                catch{}
                            }
                            AddLog("Fim Marcação registros com erros...");
                        }
                    }
                }
            }
            finally
            {
                if (view != null)
                    view.Dispose();
                if (dtApply != null)
                {
                    dtApply.Clear();
                    dtApply.Dispose();
                }
                if (dtErros != null)
                {
                    dtErros.Clear();
                    dtErros.Dispose();
                }
            }
        }

        /// <summary>
        /// Inserts new rows on Oracle. A FrameworkDataBaseException flags failing rows through
        /// SetRowError and retries the others via SaveCorrectRowsOracle; any other exception is
        /// logged and not rethrown, so the caller continues.
        /// </summary>
        private void DataAccessBatchInsertOracle(DataTable dtApply, DataView view)
        {
            string tabela = dtApply.TableName;
            try
            {
                DataAccess.BatchInsertOracle(dtApply);
            }
            catch (FrameworkDataBaseException fdbEx)
            {
                AddLog("Falha na Inclusão do Lote, salvando registros sem erros.");
                string strError = string.Format("Falha ao Salvar os registros processados na Tabela '{0}': '{1}' (FrameworkDataBaseException)- StackTrace: {2}.", dtApply.TableName, fdbEx.Message, fdbEx.StackTrace);
                if (fdbEx.InnerException != null)
                    strError += string.Format("InnerException: {0} - StackTrace: {1}.", fdbEx.InnerException.Message, fdbEx.InnerException.StackTrace);
                ETLUtils.ETLWriteEventLog("PW.ETL", strError, EventLogEntryType.Error);

                DataColumn dcError = dtApply.Columns.Add("erroFrameworkEx", typeof(Boolean));
                int auxAcertaCount = SetRowError(view, dtApply, fdbEx, dcError);
                if (auxAcertaCount < dtApply.Rows.Count)
                    SaveCorrectRowsOracle(dtApply, dcError);
            }
            catch (Exception excPW)
            {
                AddLog(string.Format("Falha ao Salvar os registros processados na Tabela: '{0}', favor verificar o Log de Eventos do Windows para mais detalhes.", tabela));
                string strError = string.Format("Falha ao Salvar os registros processados na Tabela '{0}': '{1}' - StackTrace: {2}.", dtApply.TableName, excPW.Message, excPW.StackTrace);
                if (excPW.InnerException != null)
                    strError += string.Format("InnerException: {0} - StackTrace: {1}.", excPW.InnerException.Message, excPW.InnerException.StackTrace);
                ETLUtils.ETLWriteEventLog("PW.ETL", strError, EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Drops flagged rows, removes the error column, closes the connection and inserts the
        /// remaining Added rows again through DataAccessBatchInsertOracle, which can repeat this
        /// cycle with fewer rows.
        /// </summary>
        private void SaveCorrectRowsOracle(DataTable dtApply, DataColumn dcError)
        {
            int i = 0;
            while (i < dtApply.Rows.Count)
            {
                if ((dtApply.Rows[i][dcError.ColumnName] != DBNull.Value) && (dtApply.Rows[i][dcError.ColumnName] != null)
                    && (Convert.ToBoolean(dtApply.Rows[i][dcError.ColumnName])))
                    dtApply.Rows[i].Delete();
                else
                    i++;
            }

            if (dtApply.Rows.Count > 0)
            {
                dtApply.Columns.Remove(dcError);
                DataAccess.CloseConnection();
                DataView viewAux = new DataView(dtApply);
                viewAux.RowStateFilter = DataViewRowState.Added;
                if (viewAux.Count != 0)
                {
                    DataTable dtApplyAux = dtApply.Clone();
                    dtApplyAux.Merge(viewAux.ToTable());
                    DataAccessBatchInsertOracle(dtApplyAux, viewAux);
                }
            }
        }

        /// <summary>
        /// Same original-then-current reconstruction as ExecuteBatch with a state, applied to the
        /// view supplied by the caller and written with _oracleBatchSize.
        /// </summary>
        private void ExecuteBatchOracle(DataTable dtDestination, DataViewRowState state, DataView view)
        {
            view.RowStateFilter = state;

            if (view.Count > 0)
            {
                DataTable dtApply = dtDestination.Clone();
                foreach (DataRowView drView in view)
                {
                    if (drView.Row.HasVersion(DataRowVersion.Original))
                    {
                        Object[] row = new Object[dtDestination.Columns.Count];
                        foreach (DataColumn column in dtDestination.Columns)
                            row[column.Ordinal] = drView.Row[column, DataRowVersion.Original];
                        dtApply.LoadDataRow(row, true);
                    }
                }
                dtApply.Merge(view.ToTable());

                DataAccessBatch(dtApply, _oracleBatchSize);

                dtDestination.Merge(dtApply, true);
            }
        }

        /// <summary>
        /// Calls BatchInsert asking for an error table; on exception it logs and returns null,
        /// which callers treat as no error rows.
        /// </summary>
        private DataTable DataAccessBatchInsert(DataTable dtDestination)
        {
            string tabela = dtDestination.TableName;
            DataTable dtErros = null;
            try
            {
                dtErros = DataAccess.BatchInsert(dtDestination, true);
            }
            catch (Exception excPW)
            {
                AddLog(string.Format("Falha ao Salvar os registros processados na Tabela: '{0}', favor verificar o Log de Eventos do Windows para mais detalhes.", tabela));
                string strError = string.Format("Falha ao Salvar os registros processados na Tabela '{0}': '{1}' - StackTrace: {2}.", dtDestination.TableName, excPW.Message, excPW.StackTrace);
                if (excPW.InnerException != null)
                    strError += string.Format("InnerException: {0} - StackTrace: {1}.", excPW.InnerException.Message, excPW.InnerException.StackTrace);
                ETLUtils.ETLWriteEventLog("PW.ETL", strError, EventLogEntryType.Error);
            }

            return dtErros;
        }

        /// <summary>
        /// Marks the rows named in the exception's error list and returns how many were flagged;
        /// callers compare this with the row count to decide whether a retry has anything left. A
        /// single-row view goes to InternalSetRowError. Entries are read from last to first; an
        /// entry on row 0 with the one specific message text is skipped, and out-of-range row
        /// numbers are ignored. Example: five rows with errors on rows 1 and 3 return 2, so three
        /// rows are retried.
        /// </summary>
        private static int SetRowError(DataView view, DataTable dtApply, FrameworkDataBaseException fdbEx, DataColumn dcError)
        {
            int auxAcertaCount = 0;
            if (view.Count == 1)
                return InternalSetRowError(view, dtApply, fdbEx, dcError);
            else
            {
                for (int i = fdbEx.ErrorData.Count - 1; i >= 0; i--)
                {
                    FrameworkData fwData = fdbEx.ErrorData[i];
                    if (fwData.Message.Contains("ORA-24381") && fwData.RowNumber == 0)
                        //it's a special case, because we're not using arraybinding because our StoredProcedures don't support it.
                        continue; 
                    if ((fwData.RowNumber >= 0) && (fwData.RowNumber < view.Count))
                    {
                        DataRow dr = view[fwData.RowNumber].Row;
                        if (dr != null)
                        {
                            // Messages for the same row are joined with ' - '.
                            if (String.IsNullOrEmpty(dr.RowError))
                                dr.RowError = fwData.Message;
                            else
                                dr.RowError = String.Format("{0} - {1}", dr.RowError, fwData.Message);
                        }
                        dtApply.Rows[fwData.RowNumber][dcError.ColumnName] = true;
                        auxAcertaCount++;
                    }
                }

                return auxAcertaCount;
            }
        }

        /// <summary>
        /// Handles a one-row batch from the first error entry only. Unless the message has the
        /// special text, row 0 is flagged whatever row number the entry reports and 1 is returned,
        /// which equals the row count, so no retry follows; otherwise nothing is flagged and 0 is
        /// returned.
        /// </summary>
        private static int InternalSetRowError(DataView view, DataTable dtApply, FrameworkDataBaseException fdbEx, DataColumn dcError)
        {
            int auxAcertaCount = 0;
            FrameworkData fwData = fdbEx.ErrorData[0];
            if (!fwData.Message.Contains("ORA-24381"))//it's a special case, because we're not using arraybinding because our StoredProcedures don't support it.
            {
                if (fwData.RowNumber == 0)
                {
                    if (fwData.RowNumber < view.Count)
                    {
                        DataRow dr = view[fwData.RowNumber].Row;
                        if (dr != null)
                        {
                            if (String.IsNullOrEmpty(dr.RowError))
                                dr.RowError = fwData.Message;
                            else
                                dr.RowError = String.Format("{0} - {1}", dr.RowError, fwData.Message);
                        }
                        dtApply.Rows[fwData.RowNumber][dcError.ColumnName] = true;
                        auxAcertaCount++;
                    }
                }
                else
                {
                    DataRow dr = view[0].Row;
                    if (dr != null)
                    {
                        if (String.IsNullOrEmpty(dr.RowError))
                            dr.RowError = fwData.Message;
                        else
                            dr.RowError = String.Format("{0} - {1}", dr.RowError, fwData.Message);
                    }
                    dtApply.Rows[0][dcError.ColumnName] = true;
                    auxAcertaCount++;
                }
            }

            return auxAcertaCount;
        }

        /// <summary>
        /// Reports support for parallel use; Clone gives each copy its own cloned DataAccess.
        /// </summary>
        public override bool SupportsMultiThreading()
        {
            return true;
        }

        /// <summary>
        /// Counts the rows extraction would return, with the same filters. When the SQL has a FROM
        /// after position zero and no DISTINCT or GROUP BY, it runs 'SELECT COUNT (*)' over the
        /// text from FROM on, cut before ' ORDER '; otherwise it reads the full result and counts
        /// rows. contApenasCapa is always set to false.
        /// </summary>
        public Int64? TotalRegistrosOrigem(out bool contApenasCapa)
        {
            contApenasCapa = false;
            try
            {
                // Limpa lista debug;
                SourceTablesList.Clear();
                // Preenche lista debug;
                foreach (ETLTableMappings tm in Mappings)
                    SourceTablesList.Add(tm.SourceTable);

                string strSQL = BuildSelectStatement();
                String strQryCount = string.Empty;

                DbCommand command;
                try
                {
                    // Monta Query com SELECT COUNT(*) se não for VIEW, DISTINCT ou GROUP BY!;
                    int intFrom = strSQL.IndexOf("FROM");
                    // FROM is searched in upper, capitalised and lower case in that order, each
                    // search case-sensitive; 'SELECT A.ID FROM A ' becomes 'SELECT COUNT (*) FROM
                    // A '.
                    if (intFrom > 0)
                        strQryCount = strSQL.Substring(intFrom);
                    else
                    {
                        intFrom = strSQL.IndexOf("From");
                        if (intFrom > 0)
                            strQryCount = strSQL.Substring(intFrom);
                        else
                            intFrom = strSQL.IndexOf("from");
                        if (intFrom > 0)
                            strQryCount = strSQL.Substring(intFrom);
                    }

                    ConnectToDatabase();

                    if (!string.IsNullOrEmpty(strQryCount) && !strSQL.ToUpper().Contains("DISTINCT") && !strSQL.ToUpper().Contains("GROUP BY"))
                    {
                        strQryCount = string.Format("SELECT COUNT (*) {0}", strQryCount);
                        if (strQryCount.ToUpper().Contains("ORDER"))
                            strQryCount = strQryCount.Substring(0, strQryCount.ToUpper().IndexOf(" ORDER "));

                        command = DataAccess.CreateCommand(strQryCount);
                        {
                            AddWhereClause(command);
                            TraceSQL(command);
                            return Convert.ToInt64(command.ExecuteScalar());
                        }
                    }
                    else
                    {
                        command = DataAccess.CreateCommand(strSQL);
                        AddWhereClause(command);
                        TraceSQL(command);
                        // Nota: Usado para VIEWS
                        DbDataReader dr = command.ExecuteReader();
                        long count = 0;

                        // A reader with no rows returns null rather than 0.
                        if (dr.HasRows)
                        {
                            while (dr.Read())
                                count++;
                            return count;
                        }

                        return null;
                    }

                }
                catch (Exception)
                {
                    //Tenta novamente usando DataReader (mesmo que seja SELECT COUNT(*))

                    try
                    {
                        // Any failure of the first path falls back to executing the full statement
                        // and counting rows; a failure there is logged and yields null.
                        if (!DataAccess.Connected)
                            DataAccess.OpenConnection();

                        command = DataAccess.CreateCommand(strSQL);
                        AddWhereClause(command);

                        // TraceSQL;
                        TraceSQL(command);

                        DbDataReader dr = command.ExecuteReader();
                        long count = 0;

                        if (dr.HasRows)
                        {
                            while (dr.Read())
                                count++;
                            return count;
                        }

                        return null;

                    }
                    catch (Exception e)
                    {
                        string msg = string.Format("Erro ao obter o Total de Registros a Serem Processados. Erro: '{0}' - Query Ori: '{1}' - Query: '{2}'", e.Message, strSQL, strQryCount);
                        ETLUtils.ETLWriteEventLog("PW.ETL", msg, EventLogEntryType.Error);

                        return null;
                    }
                }
            }
            catch (Exception e)
            {
                // Failures before the inner try, such as building the SELECT, are logged and
                // return null.
                string msg = string.Format("Erro ao obter o Total de Registros a Serem Processados. Erro: '{0}'.", e.Message);
                ETLUtils.ETLWriteEventLog("PW.ETL", msg, EventLogEntryType.Error);
                return null;
            }
            finally
            {
                if (DataAccess.Connected)
                    DataAccess.CloseConnection();
            }
        }

        /// <summary>
        /// Creates a separate connector: log and status handlers point back at this instance,
        /// settings are copied, DataAccess is cloned, and mappings are rebuilt as new objects.
        /// StructureTableParent, ListTablesDestRows and the formula objects are shared with the
        /// copy. Setup runs last, with the same row and job parameters, treating the copy as a
        /// source when there are mappings.
        /// </summary>
        public override  IETLConnector Clone()
        {
            IETLConnector newConnector = new ETLDatabaseConnector();
            newConnector.LogMethod += base.AddLog;
            newConnector.LogDetailMethod += base.AddLogDetail;
            newConnector.LogSchedulerErrosMethod += base.AddSchedulerErro;
            newConnector.NeedTaskStatus += base.GetTaskStatus;

            newConnector.LogDir = base.LogDir;
            newConnector.Name = base.Name;
            newConnector.BatchSize = base.BatchSize;
            newConnector.LogLevel = base.LogLevel;
            newConnector.ContinueOnError = base.ContinueOnError;
            newConnector.SalvaTodasTabelas = base.SalvaTodasTabelas;
            newConnector.Debug = base.Debug;
            newConnector.InsertNull = base.InsertNull;
            // Assigned before Setup, which builds its own DataAccess through this instance.
            newConnector.DataAccess = ((ICloneable)base.DataAccess).Clone() as IETLServerDataAccess;
            newConnector.StructureTableParent = StructureTableParent;
            newConnector.ListTablesDestRows = ListTablesDestRows;
            // Nao pode usar um mesmo objeto de mapeamento para várias instancias.. Fazemos a cópia abaixo;
            foreach (ETLTableMappings tempTableMappings in base.Mappings)
            {
                newConnector.Mappings.Add(tempTableMappings.SourceTable, tempTableMappings.TargetTable);
                ETLFieldMappings fieldMappings = newConnector.Mappings[newConnector.Mappings.Count - 1].FieldMappings;
                foreach (KeyValuePair<String, String> pair in tempTableMappings.FieldMappings)
                    fieldMappings.Add(pair.Key, pair.Value);
            }
            foreach (KeyValuePair<string, ETLBaseFormula> formula in base.Formulas)
                newConnector.Formulas.Add(formula.Key, formula.Value);
            newConnector.Setup(DataSourceRow, Mappings.Count > 0, base.CurrentJobParams);

            return newConnector;
        }

        /// <summary>
        /// Has no body; writes happen in the batch calls.
        /// </summary>
        public void CommitChanges()
        {

        }

        public override Boolean SupportsMultipleResultSetsTarget()
        {
            return true;
        }

        #region ISQLConnector Members

        public override Boolean SupportsMultipleResultSetsSource()
        {
            return true;
        }

        /// <summary>
        /// Exposes the connection file only through the formula-database interface.
        /// </summary>
        string IETLFormulaDatabaseConnector.ConnectionFile
        {
            get { return _connectionFile; }
        }

        public bool SaveTablesAll { get { return true; } }

        public Int32 GetStatusSondaConnector()
        {
            return 0;
        }

        /// <summary>
        /// Returns a reader over an empty DataTable, so callers of this overload get no rows rather
        /// than null.
        /// </summary>
        protected override DbDataReader ExtractData(ETLSondaConnector classe, String TableName)
        {
            return new DataTable().CreateDataReader();
        }

        public void AtualizaStatusSondaConnector(ETLSondaConnector classe)
        {
            
        }

        public ETLSondaConnector GetSondaConnector(string value)
        {
            return null;
        }

        #endregion
    }
}
