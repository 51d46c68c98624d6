// Stand-in for the ETL application server (not rebuilt): access to the ETL control database.
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using Zallavel.Software.ETL.EXT.Common.Extracao;
using Zallavel.Software.Framework.BaseClasses;

namespace Zallavel.Software.ETL.EXT.Servers
{
    /// <summary>
    /// Banco de controle do ETL (conexão EnvironmentInformation.FrameworkDefaultConnection); o esquema
    /// (ControlDatabase.sql) é criado quando o banco ainda não tem tabelas.
    /// </summary>
    public static class ControlDatabase
    {
        static readonly object _lock = new object();

        public static ETLServerDataAccess Open()
        {
            ETLServerDataAccess dataAccess = new ETLServerDataAccess();
            dataAccess.ConnectToDatabase(EnvironmentInformation.FrameworkDefaultConnection);
            dataAccess.OpenConnection();
            lock (_lock)
            {
                if (Convert.ToInt64(dataAccess.ExecuteScalar("SELECT COUNT(*) FROM sqlite_master WHERE type = 'table'")) == 0)
                {
                    using (Stream stream = typeof(ControlDatabase).Assembly.GetManifestResourceStream("ControlDatabase.sql"))
                    using (StreamReader reader = new StreamReader(stream))
                    using (DbCommand command = dataAccess.CreateCommand(reader.ReadToEnd()))
                        command.ExecuteNonQuery();
                }
            }
            return dataAccess;
        }

        /// <summary>
        /// Consulta com filtros; as colunas de <paramref name="result"/> (se informada) dão os tipos do resultado.
        /// </summary>
        public static DataTable Select(string tableName, string sql, ParameterList filters, DataTable result = null)
        {
            ETLServerDataAccess dataAccess = Open();
            try
            {
                using (DbCommand command = dataAccess.CreateCommand(sql))
                {
                    dataAccess.AddWhereClause(command, filters);
                    DataTable table = result ?? new DataTable(tableName);
                    using (DbDataReader reader = command.ExecuteReader())
                        table.Load(reader);
                    return table;
                }
            }
            finally
            {
                dataAccess.CloseConnection();
            }
        }

        /// <summary>
        /// Executa um comando com parâmetros posicionais @p0, @p1...
        /// </summary>
        public static int Execute(string sql, params object[] values)
        {
            ETLServerDataAccess dataAccess = Open();
            try
            {
                using (DbCommand command = dataAccess.CreateCommand(sql))
                {
                    for (int i = 0; i < values.Length; i++)
                    {
                        DbParameter parameter = command.CreateParameter();
                        parameter.ParameterName = "@p" + i;
                        parameter.Value = values[i] ?? DBNull.Value;
                        command.Parameters.Add(parameter);
                    }
                    return command.ExecuteNonQuery();
                }
            }
            finally
            {
                dataAccess.CloseConnection();
            }
        }
    }
}
