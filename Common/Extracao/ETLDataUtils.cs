/*
 * Static helpers that configuration screens use to reach databases described by connection files.
 * They read the database type, test a connection, build connection strings, list schemas, tables
 * and columns from the provider catalog, and run SQL into DataTables. Most methods load the file,
 * open a provider connection through the private Open overloads and dispose of it before
 * returning. GetTableStructure instead goes to the framework's default connection through
 * ETLServerDataAccess, and the SQL overloads share Fill to turn a reader into a table.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using Zallavel.Software.Framework.BaseClasses;
using Zallavel.Software.Framework.Windows.Forms.BaseInterfaces;

namespace Zallavel.Software.ETL.EXT.Common.Extracao
{
    /// <summary>
    /// Consultas de catálogo e SQL feitas pelas telas de configuração sobre os arquivos de conexão.
    /// </summary>
    public static class ETLDataUtils
    {
        #region Arquivo de conexão

        public static string GetDatabaseTypeFromConnection(IWindowsProcTools tools, string connectionFile)
        {
            // Reads the type name from the file alone; no connection is opened.
            return ETLConnectionFile.Load(connectionFile).DatabaseTypeName;
        }

        public static string GetDatabaseNameFromConnection(IWindowsProcTools tools, string connectionFile)
        {
            // Opens a real connection just to read Database, so an unreachable server throws here
            // instead of returning a name.
            using (DbConnection connection = Open(connectionFile))
            {
                return connection.Database;
            }
        }

        public static bool TestDatabaseConnection(IWindowsProcTools tools, string connectionFile)
        {
            ETLServerDataAccess dataAccess = new ETLServerDataAccess();
            // ConnectToDatabase only loads the file and prepares the connection, and it runs
            // outside the try, so a file that cannot be loaded throws instead of returning false.
            dataAccess.ConnectToDatabase(connectionFile);
            try
            {
                dataAccess.OpenConnection();
                // Reaching this line is the whole test: the connection opened.
                return true;
            }
            catch (DbException)
            {
                // Only provider errors count as a failed test; other exceptions from Open still
                // propagate.
                return false;
            }
            finally
            {
                // Runs on both outcomes; closing a connection that never opened does nothing.
                dataAccess.CloseConnection();
            }
        }

        public static string BuildConnectionString(ETLDatabaseType type, string server, string database, string user, string password)
        {
            // Key names follow each provider's syntax. Oracle and ODBC take no database value, and
            // ODBC puts the server argument into DSN.
            switch (type)
            {
                case ETLDatabaseType.SQLServer:
                    return ConnectionString(type, "Data Source", server, "Initial Catalog", database, "User ID", user, "Password", password);
                case ETLDatabaseType.Oracle:
                    return ConnectionString(type, "Data Source", server, "User ID", user, "Password", password);
                case ETLDatabaseType.MySql:
                    return ConnectionString(type, "Server", server, "Database", database, "Uid", user, "Pwd", password);
                case ETLDatabaseType.Teradata:
                    return ConnectionString(type, "Data Source", server, "Database", database, "User Id", user, "Password", password);
                case ETLDatabaseType.ODBC:
                    return ConnectionString(type, "DSN", server, "Uid", user, "Pwd", password);
                default:
                    // Any other type, SQLite included, gets only Data Source set to the database
                    // argument; server, user and password are dropped.
                    return ConnectionString(type, "Data Source", database);
            }
        }

        /// <summary>
        /// Pares chave, valor na cadeia de conexão; um valor com ; = ou aspas vai entre aspas (chaves no ODBC).
        /// </summary>
        static string ConnectionString(ETLDatabaseType type, params string[] keysAndValues)
        {
            // The ODBC flag switches the builder's quoting to braces; for example, the password
            // a;b is written as Password="a;b" normally and as Pwd={a;b} for ODBC.
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder(type == ETLDatabaseType.ODBC);
            // Arguments are read in key and value pairs, so the count must be even; a null value
            // is stored as an empty string.
            for (int i = 0; i < keysAndValues.Length; i += 2)
                builder[keysAndValues[i]] = keysAndValues[i + 1] ?? string.Empty;
            return builder.ConnectionString;
        }

        static DbConnection Open(string connectionFile)
        {
            ETLConnectionFile file = ETLConnectionFile.Load(connectionFile);
            // The returned connection is already open, and the caller must dispose of it.
            return Open(file.DatabaseType, file.ConnectionString);
        }

        static DbConnection Open(ETLDatabaseType type, string connectionString)
        {
            // GetFactory picks the provider for the type; the connection is opened before it is
            // returned.
            DbConnection connection = ETLConnectionFile.GetFactory(type).CreateConnection();
            connection.ConnectionString = connectionString;
            connection.Open();
            return connection;
        }

        #endregion

        #region Catálogo

        /// <summary>
        /// Esquemas (owners) do banco: coluna NAME.
        /// </summary>
        public static DataTable GetSchemas(IWindowsProcTools tools, string connectionFile)
        {
            DataTable schemas = new DataTable("Schemas");
            schemas.Columns.Add("NAME", typeof(string));
            using (DbConnection connection = Open(connectionFile))
            {
                // Schema names come from the Tables catalog, so a schema with no tables is not
                // listed; null or empty names are skipped and repeats are removed by Distinct.
                foreach (string schema in connection.GetSchema("Tables").Rows.Cast<DataRow>()
                    .Select(r => Convert.ToString(r["TABLE_SCHEMA"])).Where(s => s != string.Empty).Distinct())
                    schemas.Rows.Add(schema);
            }
            return schemas;
        }

        /// <summary>
        /// Tabelas do banco (de um esquema, se informado): coluna TABLE_NAME.
        /// </summary>
        public static DataTable GetDatabaseSchema(IWindowsProcTools tools, string connectionFile, string schema)
        {
            using (DbConnection connection = Open(connectionFile))
            {
                DataTable tables = connection.GetSchema("Tables");
                // Select() returns a snapshot array, so rows can be marked deleted while the loop
                // runs.
                foreach (DataRow row in tables.Select())
                {
                    // System tables are dropped, and so are tables of other schemas when a schema
                    // is given, compared without regard to case.
                    if (Convert.ToString(row["TABLE_TYPE"]).ToUpper().StartsWith("SYSTEM")
                        || !string.IsNullOrEmpty(schema) && !string.Equals(Convert.ToString(row["TABLE_SCHEMA"]), schema, StringComparison.OrdinalIgnoreCase))
                        row.Delete();
                }
                // AcceptChanges removes the rows marked deleted, leaving only the kept tables in
                // an unchanged state.
                tables.AcceptChanges();
                return tables;
            }
        }

        /// <summary>
        /// Colunas de uma tabela: TABLE_NAME, COLUMN_NAME, DATA_TYPE, CHARACTER_MAXIMUM_LENGTH.
        /// </summary>
        public static DataTable GetTableSchema(IWindowsProcTools tools, string connectionFile, string table, string schema)
        {
            // A qualified name keeps only the part after the last dot, so dbo.Clientes becomes
            // Clientes; the schema has to come through the schema argument.
            string tableName = table.Contains(".") ? table.Substring(table.LastIndexOf('.') + 1) : table;
            using (DbConnection connection = Open(connectionFile))
            {
                // The restrictions are catalog, schema and table, and null means no restriction.
                // Without a schema, the columns of tables with the same name in every schema are
                // returned together.
                return connection.GetSchema("Columns", new string[] { null, string.IsNullOrEmpty(schema) ? null : schema, tableName });
            }
        }

        /// <summary>
        /// Estrutura de uma tabela do banco de controle do framework.
        /// </summary>
        public static DataTable GetTableStructure(IWindowsProcTools tools, string tableName)
        {
            ETLServerDataAccess dataAccess = new ETLServerDataAccess();
            // Uses the framework's default connection rather than a connection file.
            dataAccess.ConnectToDatabase(EnvironmentInformation.FrameworkDefaultConnection);
            return dataAccess.GetTableStructure(tableName);
        }

        #endregion

        #region SQL

        public static DataTable Select(IWindowsProcTools tools, ETLDatabaseType type, string connectionString, string sql)
        {
            using (DbConnection connection = Open(type, connectionString))
            {
                // This overload takes a type and connection string directly, without a connection
                // file.
                return Fill(connection, sql, CommandBehavior.Default);
            }
        }

        public static DataTable Select(IWindowsProcTools tools, string connectionFile, string sql)
        {
            return Select(tools, connectionFile, sql, false);
        }

        public static DataTable Select(IWindowsProcTools tools, string connectionFile, string sql, bool schemaOnly)
        {
            using (DbConnection connection = Open(connectionFile))
            {
                // SchemaOnly asks for the result's columns without fetching rows.
                return Fill(connection, sql, schemaOnly ? CommandBehavior.SchemaOnly : CommandBehavior.Default);
            }
        }

        static DataTable Fill(DbConnection connection, string sql, CommandBehavior behavior)
        {
            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandText = sql;
                DataTable table = new DataTable();
                using (DbDataReader reader = command.ExecuteReader(behavior))
                {
                    // With SchemaOnly the table is built from the reader's field names and types
                    // and gets no rows; otherwise Load reads all rows.
                    if (behavior == CommandBehavior.SchemaOnly)
                    {
                        for (int i = 0; i < reader.FieldCount; i++)
                            table.Columns.Add(reader.GetName(i), reader.GetFieldType(i));
                    }
                    else
                        table.Load(reader);
                }
                return table;
            }
        }

        /// <summary>
        /// Executa a consulta sem trazer linhas; devolve false e a mensagem do banco se ela for inválida.
        /// </summary>
        public static bool ValidateSQLQuery(IWindowsProcTools tools, string connectionFile, string sql, ref string errorMessage)
        {
            try
            {
                // Runs in SchemaOnly mode, so the database checks the statement and describes its
                // result without returning rows.
                Select(tools, connectionFile, sql, true);
                return true;
            }
            catch (DbException ex)
            {
                // Only DbException counts as an invalid query; a connection file that cannot be
                // loaded still throws.
                errorMessage = ex.Message;
                return false;
            }
        }

        #endregion

        public static bool GetBooleanValue(object value)
        {
            // Null and DBNull give false. Text is trimmed and upper-cased, so " sim " or "true"
            // give true, while "0", "N" or "yes" give false.
            if (value == null || value == DBNull.Value)
                return false;
            if (value is bool)
                return (bool)value;
            string text = value.ToString().Trim().ToUpper();
            return text == "1" || text == "TRUE" || text == "S" || text == "SIM";
        }
    }
}
