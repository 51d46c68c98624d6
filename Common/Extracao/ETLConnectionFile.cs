/*
 * Loads a named connection file from the connections folder, and maps a database type to its
 * ADO.NET provider factory. Load normalizes the name, checks that the file exists, parses the XML
 * and reads three child elements of the root, converting the type text to ETLDatabaseType.
 * GetFactory is independent of Load and takes that enum.
 */
using System;
using System.Data.Common;
using System.IO;
using System.Xml;
using Zallavel.Software.Framework.BaseClasses;

namespace Zallavel.Software.ETL.EXT.Common.Extracao
{
    /// <summary>
    /// Arquivo de conexão &lt;nome&gt;.xml da pasta de conexões:
    /// &lt;Connection&gt;&lt;DatabaseType/&gt;&lt;ConnectionString/&gt;&lt;Owner/&gt;&lt;/Connection&gt;.
    /// </summary>
    public class ETLConnectionFile
    {
        public string Name { get; private set; }

        public string DatabaseTypeName { get; private set; }

        public ETLDatabaseType DatabaseType { get; private set; }

        public string ConnectionString { get; private set; }

        public string Owner { get; private set; }

        public static ETLConnectionFile Load(string connectionFile)
        {
            // Null, empty and blank names are rejected up front with ETLException.
            if (string.IsNullOrEmpty(connectionFile) || connectionFile.Trim() == string.Empty)
                throw new ETLException("Arquivo de conexão não informado");

            // The name is lowercased before the extension check. So " Vendas " becomes
            // "vendas.xml", and "vendas.XML" becomes "vendas.xml" without a second extension.
            string fileName = connectionFile.Trim().ToLower();
            if (!fileName.EndsWith(".xml"))
                fileName += ".xml";
            string path = Path.Combine(EnvironmentInformation.ConnectionsFolder, fileName);
            if (!File.Exists(path))
                throw new ETLException(string.Format("Arquivo de conexão '{0}' não encontrado em '{1}'", fileName, EnvironmentInformation.ConnectionsFolder));

            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            ETLConnectionFile file = new ETLConnectionFile();
            file.Name = fileName;
            file.DatabaseTypeName = ReadNode(doc, "DatabaseType");
            // Enum.Parse is case-sensitive here. It throws ArgumentException for an unknown type
            // name, or for the empty string that a missing DatabaseType element produces.
            file.DatabaseType = (ETLDatabaseType)Enum.Parse(typeof(ETLDatabaseType), file.DatabaseTypeName);
            file.ConnectionString = ReadNode(doc, "ConnectionString");
            file.Owner = ReadNode(doc, "Owner");
            return file;
        }

        static string ReadNode(XmlDocument doc, string name)
        {
            XmlNode node = doc.DocumentElement.SelectSingleNode(name);
            // A missing element gives an empty string, not null; the element text is trimmed.
            return node == null ? string.Empty : node.InnerText.Trim();
        }

        /// <summary>
        /// Provedor ADO.NET de cada tipo de banco de dados.
        /// </summary>
        public static DbProviderFactory GetFactory(ETLDatabaseType databaseType)
        {
            switch (databaseType)
            {
                case ETLDatabaseType.SQLServer:
                    return DbProviderFactories.GetFactory("System.Data.SqlClient");
                case ETLDatabaseType.Oracle:
                    return DbProviderFactories.GetFactory("System.Data.OracleClient");
                case ETLDatabaseType.MySql:
                    return DbProviderFactories.GetFactory("MySql.Data.MySqlClient");
                case ETLDatabaseType.Teradata:
                    return DbProviderFactories.GetFactory("Teradata.Client.Provider");
                case ETLDatabaseType.ODBC:
                    return DbProviderFactories.GetFactory("System.Data.Odbc");
                // Any enum value not listed above falls to this provider.
                // DbProviderFactories.GetFactory throws when an invariant name is not registered.
                default:
                    return DbProviderFactories.GetFactory("Mono.Data.Sqlite");
            }
        }
    }
}
