/*
 * Wraps one ADO.NET connection chosen from a connection file and runs queries and writes through
 * it. ConnectToDatabase must run first: it loads the file, picks the provider factory and creates
 * the unopened connection that the other members use, so the three fields are set together.
 * Queries can get a WHERE clause built from a ParameterList, with values passed as
 * provider-specific parameters. Writes go through a data adapter whose commands come from a
 * command builder. ExecuteScalar opens and closes the connection itself only when it was closed,
 * while Select and GetTableStructure leave opening to the data adapter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using Zallavel.Software.Framework;
using Zallavel.Software.Framework.BaseClasses;

namespace Zallavel.Software.ETL.EXT.Common.Extracao
{
    /// <summary>
    /// Acesso a dados por arquivo de conexão, sobre as classes Db* do ADO.NET.
    /// </summary>
    public class ETLServerDataAccess : IETLServerDataAccess, ICloneable
    {
        /// <summary>
        /// This field, _factory and _connection are all set by ConnectToDatabase; before that,
        /// DatabaseType, CreateCommand and AddParameter have nothing to work on.
        /// </summary>
        ETLConnectionFile _connectionFile;
        DbProviderFactory _factory;
        DbConnection _connection;

        #region Conexão

        public DbConnection Connection
        {
            get { return _connection; }
        }

        public bool Connected
        {
            // Only the Open state counts; any other state reports false.
            get { return _connection != null && _connection.State == ConnectionState.Open; }
        }

        public string TableOwner
        {
            // Returns empty before a file is loaded, unlike DatabaseType, which needs a loaded
            // file.
            get { return _connectionFile == null ? string.Empty : _connectionFile.Owner; }
        }

        public ETLDatabaseType DatabaseType
        {
            get { return _connectionFile.DatabaseType; }
        }

        public IETLServerDataAccess CreateNewDataAccess(string connectionFile)
        {
            // Returns a separate instance with its own connection; this instance is left
            // unchanged.
            ETLServerDataAccess dataAccess = new ETLServerDataAccess();
            dataAccess.ConnectToDatabase(connectionFile);
            return dataAccess;
        }

        public void ConnectToDatabase(string connectionFile)
        {
            ETLConnectionFile file = ETLConnectionFile.Load(connectionFile);
            // The file is loaded before the old connection is disposed, so a load failure leaves
            // the previous state intact, and a successful reconnect does not leave the old
            // connection open.
            if (_connection != null)
                _connection.Dispose();
            _connectionFile = file;
            _factory = ETLConnectionFile.GetFactory(file.DatabaseType);
            // Created closed; callers open it themselves or let an adapter do so.
            _connection = _factory.CreateConnection();
            _connection.ConnectionString = file.ConnectionString;
        }

        public void OpenConnection()
        {
            _connection.Open();
        }

        public void CloseConnection()
        {
            if (_connection != null)
                _connection.Close();
        }

        public void ClearPool()
        {
            if (_connection == null)
                return;
            // ClearPool is looked up as a public static method on the concrete connection type, as
            // SqlConnection.ClearPool(SqlConnection) is; providers without one are skipped
            // silently.
            System.Reflection.MethodInfo clearPool = _connection.GetType().GetMethod("ClearPool", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
            if (clearPool != null)
                clearPool.Invoke(null, new object[] { _connection });
        }

        public object Clone()
        {
            ETLServerDataAccess dataAccess = new ETLServerDataAccess();
            // Reconnects by the loaded file's name, so the copy gets a new, closed connection
            // instead of sharing this one.
            if (_connectionFile != null)
                dataAccess.ConnectToDatabase(_connectionFile.Name);
            return dataAccess;
        }

        /// <summary>
        /// Abre a conexão se estiver fechada; devolve true quando foi aberta aqui.
        /// </summary>
        bool EnsureOpen()
        {
            // Returning false when the connection is already open lets the caller leave a
            // connection it did not open as it was.
            if (Connected)
                return false;
            OpenConnection();
            return true;
        }

        #endregion

        #region Comandos

        public DbCommand CreateCommand(string sql)
        {
            // The command is not disposed here; callers wrap it in using.
            DbCommand command = _connection.CreateCommand();
            command.CommandText = sql;
            return command;
        }

        /// <summary>
        /// Acrescenta ao comando a cláusula WHERE dos filtros: operadores, condições E/OU, parênteses
        /// e filtros IN consecutivos do mesmo campo reunidos em um só IN (...).
        /// </summary>
        public void AddWhereClause(DbCommand command, ParameterList filters)
        {
            // With no filters the SQL text is left untouched.
            if (filters == null || filters.Count == 0)
                return;

            StringBuilder where = new StringBuilder();
            // afterTerm says whether a term or a closing bracket was just written, so the next
            // item needs a connector; pending holds the Condition carried by that previous item.
            bool afterTerm = false;
            Condition pending = Condition.Undefined;
            int i = 0;
            while (i < filters.Count)
            {
                ParameterInfo parameter = filters[i];
                if (IsOpenBracket(parameter.Operation))
                {
                    // After a term, an opening bracket first writes the pending AND or OR, then
                    // resets afterTerm so that the first term inside gets no connector.
                    AppendCondition(where, afterTerm, pending);
                    where.Append("(");
                    afterTerm = false;
                }
                else if (IsCloseBracket(parameter.Operation))
                {
                    where.Append(")");
                    afterTerm = true;
                    // The closing bracket's own Condition is the one that joins whatever follows
                    // the bracket.
                    pending = parameter.Condition;
                }
                else
                {
                    AppendCondition(where, afterTerm, pending);
                    if (parameter.Operation == Operator.In)
                    {
                        // If the merged values are empty, the SQL gets IN (NULL), which matches no
                        // row.
                        List<string> markers = new List<string>();
                        // Consecutive IN filters on the same name are merged. For example, on a
                        // command with no parameters yet, IN on A with values {1, 2} followed by
                        // IN on A with 3 gives A IN (@p0, @p1, @p2).
                        while (i < filters.Count && filters[i].Operation == Operator.In && filters[i].Name == parameter.Name)
                        {
                            foreach (object value in InValues(filters[i].Value))
                                markers.Add(AddParameter(command, value));
                            i++;
                        }
                        // The merge loop stops one past the run, so this steps back to the run's
                        // last filter, and the outer i++ then moves past it.
                        i--;
                        where.AppendFormat("{0} IN ({1})", parameter.Name, markers.Count == 0 ? "NULL" : string.Join(", ", markers.ToArray()));
                    }
                    else
                        where.AppendFormat("{0} {1} {2}", parameter.Name, GetSqlOperator(parameter.Operation), AddParameter(command, parameter.Value));
                    afterTerm = true;
                    // After an IN run, filters[i] is the run's last filter, so its Condition is
                    // the one carried to the next term.
                    pending = filters[i].Condition;
                }
                i++;
            }
            // The finished condition is merged into any WHERE the SQL already has.
            command.CommandText = InsertWhere(command.CommandText, where.ToString());
        }

        static void AppendCondition(StringBuilder where, bool afterTerm, Condition condition)
        {
            // Any condition other than OR, Undefined included, joins with AND.
            if (afterTerm)
                where.Append(condition == Condition.OR ? " OR " : " AND ");
        }

        static bool IsOpenBracket(Operator operation)
        {
            return operation == Operator.OpenBracket || operation == Operator.OpenParenthesis || operation == Operator.ParenthesesLeft;
        }

        static bool IsCloseBracket(Operator operation)
        {
            return operation == Operator.CloseBracket || operation == Operator.CloseParenthesis || operation == Operator.ParenthesesRight;
        }

        static IEnumerable InValues(object value)
        {
            // Strings are enumerable but stay a single value; other collections give one parameter
            // per element.
            if (value is IEnumerable && !(value is string))
                return (IEnumerable)value;
            return new object[] { value };
        }

        static string GetSqlOperator(Operator operation)
        {
            switch (operation)
            {
                case Operator.Different:
                    return "<>";
                case Operator.LessThan:
                    return "<";
                case Operator.LessThanEqual:
                    return "<=";
                case Operator.GreaterThan:
                    return ">";
                case Operator.GreaterThanEqual:
                    return ">=";
                case Operator.Like:
                    return "LIKE";
                default:
                    return "=";
            }
        }

        string AddParameter(DbCommand command, object value)
        {
            DbParameter parameter = command.CreateParameter();
            // Names are numbered from the command's current parameter count, so they stay unique
            // on a command that already has parameters: :p0 for Oracle and @p0 otherwise.
            parameter.ParameterName = (DatabaseType == ETLDatabaseType.Oracle ? ":p" : "@p") + command.Parameters.Count;
            // A null value is sent as DBNull.
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
            // ODBC gets positional ? markers, so the order of the markers in the SQL has to match
            // the order in which parameters are added; the left-to-right build keeps them in step.
            return DatabaseType == ETLDatabaseType.ODBC ? "?" : parameter.ParameterName;
        }

        /// <summary>
        /// Coloca a condição no WHERE do comando (ou cria o WHERE), antes de GROUP BY / HAVING / ORDER BY.
        /// Só considera o nível externo da consulta (fora de parênteses e de textos entre aspas).
        /// </summary>
        static string InsertWhere(string sql, string condition)
        {
            // Keywords are matched on an upper-cased copy of the same length, so positions found
            // there are used to cut the original text.
            string upper = sql.ToUpper();
            int depth = 0;
            bool quoted = false;
            int wherePos = -1;
            int tailPos = sql.Length;
            // Scanning stops at the first GROUP, HAVING or ORDER found at the outer level;
            // keywords inside parentheses or quotes are ignored. A doubled quote toggles twice, so
            // quoting stays balanced.
            for (int i = 0; i < upper.Length && tailPos == sql.Length; i++)
            {
                char c = upper[i];
                if (c == '\'')
                    quoted = !quoted;
                else if (!quoted && c == '(')
                    depth++;
                else if (!quoted && c == ')')
                    depth--;
                else if (!quoted && depth == 0 && (i == 0 || !char.IsLetterOrDigit(upper[i - 1]) && upper[i - 1] != '_'))
                {
                    // A keyword matches only at the start of a word and only when a non-word
                    // character follows it, so names such as ORDERS or MY_WHERE are not treated as
                    // keywords.
                    if (IsWord(upper, i, "WHERE"))
                        wherePos = i;
                    else if (IsWord(upper, i, "GROUP") || IsWord(upper, i, "HAVING") || IsWord(upper, i, "ORDER"))
                        tailPos = i;
                }
            }

            // head is the text before the trailing clauses; tail keeps those clauses, with one
            // space in front.
            string head = sql.Substring(0, tailPos).TrimEnd();
            string tail = tailPos < sql.Length ? " " + sql.Substring(tailPos) : string.Empty;
            // An existing WHERE is wrapped so that its ORs cannot bind to the new terms. For
            // example, SELECT * FROM T WHERE A=1 OR B=2 ORDER BY C with X = @p0 gives SELECT *
            // FROM T WHERE (A=1 OR B=2) AND (X = @p0) ORDER BY C.
            if (wherePos >= 0)
                return head.Substring(0, wherePos + 5) + " (" + head.Substring(wherePos + 5).Trim() + ") AND (" + condition + ")" + tail;
            // Without a WHERE the condition is simply added: SELECT * FROM T becomes SELECT * FROM
            // T WHERE X = @p0.
            return head + " WHERE " + condition + tail;
        }

        static bool IsWord(string text, int position, string word)
        {
            // The comparison is ordinal against upper-cased text, so word must be given in upper
            // case; the end check rejects longer identifiers.
            int end = position + word.Length;
            return string.CompareOrdinal(text, position, word, 0, word.Length) == 0
                && (end == text.Length || !char.IsLetterOrDigit(text[end]) && text[end] != '_');
        }

        #endregion

        #region Consultas

        public DataTable GetTableStructure(string tableName)
        {
            DataTable table = new DataTable(tableName);
            // SELECT * from the table lets FillSchema read its columns, types and key without
            // loading any rows.
            using (DbCommand command = CreateCommand("SELECT * FROM " + tableName))
            {
                DbDataAdapter adapter = _factory.CreateDataAdapter();
                adapter.SelectCommand = command;
                adapter.FillSchema(table, SchemaType.Source);
            }
            table.TableName = tableName;
            return table;
        }

        public object ExecuteScalar(string sql)
        {
            return ExecuteScalar(sql, null);
        }

        public object ExecuteScalar(string sql, ParameterList parameters)
        {
            // Opens only when needed, and the finally block closes only what was opened here, so a
            // connection the caller holds open stays open.
            bool opened = EnsureOpen();
            try
            {
                using (DbCommand command = CreateCommand(sql))
                {
                    // Filters become a WHERE clause merged into sql, with their values passed as
                    // parameters.
                    AddWhereClause(command, parameters);
                    return command.ExecuteScalar();
                }
            }
            finally
            {
                if (opened)
                    CloseConnection();
            }
        }

        public DataTable Select(string tableName, string sql, ParameterList parameters)
        {
            DataTable table = new DataTable(tableName);
            using (DbCommand command = CreateCommand(sql))
            {
                AddWhereClause(command, parameters);
                // Fill opens a closed connection and closes it again by itself, so Select needs no
                // EnsureOpen.
                DbDataAdapter adapter = _factory.CreateDataAdapter();
                adapter.SelectCommand = command;
                adapter.Fill(table);
            }
            return table;
        }

        #endregion

        #region Gravação

        /// <summary>
        /// Grava as linhas novas uma a uma; devolve as rejeitadas (LineRegister = posição na tabela, Message).
        /// </summary>
        public DataTable BatchInsert(DataTable table, bool returnErrors)
        {
            DataTable errors = new DataTable("Erros");
            errors.Columns.Add("LineRegister", typeof(int));
            errors.Columns.Add("Message", typeof(string));

            // A batch size of 1 together with continuing on error sends each row as its own
            // statement, so a failing row is marked with RowError and the rest are still sent.
            Update(table, table.TableName, 1, true);
            // Rejected rows are found by HasErrors after the update, and LineRegister is the
            // zero-based row index; rows that already carried an error before the call are
            // reported too.
            for (int i = 0; i < table.Rows.Count; i++)
            {
                if (table.Rows[i].HasErrors)
                    errors.Rows.Add(i, table.Rows[i].RowError);
            }
            // Without returnErrors only the first message is thrown, after the other rows have
            // already been sent.
            if (errors.Rows.Count > 0 && !returnErrors)
                throw new ETLException(Convert.ToString(errors.Rows[0]["Message"]));
            return errors;
        }

        public void BatchInsertOracle(DataTable table)
        {
            // Same row-by-row update; every rejected row is gathered into one exception, whose
            // message is the first row's error.
            Update(table, table.TableName, 1, true);
            FrameworkDataBaseException exception = null;
            for (int i = 0; i < table.Rows.Count; i++)
            {
                if (!table.Rows[i].HasErrors)
                    continue;
                if (exception == null)
                    exception = new FrameworkDataBaseException(table.Rows[i].RowError);
                exception.ErrorData.Add(new FrameworkData { RowNumber = i, Message = table.Rows[i].RowError });
            }
            if (exception != null)
                throw exception;
        }

        public void Batch(DataTable table, string tableName, int batchSize)
        {
            // Errors are not continued here, so the first failing row stops the update with an
            // exception.
            Update(table, tableName, batchSize, false);
        }

        /// <summary>
        /// Aplica as linhas incluídas, alteradas e excluídas na tabela (UPDATE/DELETE pela chave primária).
        /// </summary>
        void Update(DataTable table, string tableName, int batchSize, bool continueOnError)
        {
            // The SELECT lets the command builder derive INSERT, UPDATE and DELETE for tableName;
            // UPDATE and DELETE need a primary key in the source to be generated.
            using (DbCommand select = CreateCommand("SELECT * FROM " + tableName))
            {
                DbDataAdapter adapter = _factory.CreateDataAdapter();
                adapter.SelectCommand = select;
                adapter.ContinueUpdateOnError = continueOnError;
                try
                {
                    // The base adapter accepts only 1 here and throws NotSupportedException
                    // otherwise; the empty catch keeps the default of one row per statement.
                    adapter.UpdateBatchSize = batchSize;
                }
                catch (NotSupportedException)
                {
                }
                DbCommandBuilder builder = _factory.CreateCommandBuilder();
                // OverwriteChanges makes UPDATE and DELETE match rows by key only, so columns
                // changed in the database since loading do not raise a concurrency error.
                builder.ConflictOption = ConflictOption.OverwriteChanges;
                builder.DataAdapter = adapter;
                // Each row is applied according to its RowState: added rows become INSERTs,
                // modified rows UPDATEs and deleted rows DELETEs.
                adapter.Update(table);
            }
        }

        #endregion
    }
}
