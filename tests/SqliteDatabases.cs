/*
 * Gives tests a temporary folder of SQLite databases plus the connection files pointing at them.
 * The constructor makes the folder the global connections folder; Create writes a connection file
 * and runs a setup script through Execute, which opens a fresh connection per call.
 */
using System;
using System.Data.Common;
using System.IO;
using Zallavel.Software.Framework.BaseClasses;

namespace Zallavel.ETL.Tests
{
    /// <summary>
    /// Pasta de conexões temporária com bancos SQLite e seus arquivos de conexão &lt;nome&gt;.xml.
    /// </summary>
    public sealed class SqliteDatabases : IDisposable
    {
        public SqliteDatabases()
        {
            // A new GUID per instance keeps each folder distinct within the temp directory.
            Folder = Path.Combine(Path.GetTempPath(), "etl-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            EnvironmentInformation.ConnectionsFolder = Folder;
        }

        public string Folder { get; private set; }

        /// <summary>
        /// Cria o banco e a conexão com o nome dado, executando o script informado.
        /// </summary>
        public void Create(string connection, string sql)
        {
            string path = Path.Combine(Folder, connection + ".db");
            // The connection file name is lower-cased, while the .db path inside it keeps the
            // given case.
            File.WriteAllText(Path.Combine(Folder, connection.ToLower() + ".xml"),
                "<Connection><DatabaseType>SQLite</DatabaseType><ConnectionString>Data Source=" + path + "</ConnectionString><Owner></Owner></Connection>");
            Execute(connection, sql);
        }

        public object Execute(string connection, string sql)
        {
            using (DbConnection db = DbProviderFactories.GetFactory("Mono.Data.Sqlite").CreateConnection())
            {
                db.ConnectionString = "Data Source=" + Path.Combine(Folder, connection + ".db");
                db.Open();
                using (DbCommand command = db.CreateCommand())
                {
                    command.CommandText = sql;
                    // Returns the first column of the first row, or null when nothing is returned.
                    return command.ExecuteScalar();
                }
            }
        }

        public void Dispose()
        {
            // Recursive, so databases and connection files go with the folder.
            Directory.Delete(Folder, true);
        }
    }
}
