using System;
using System.Configuration;
using System.IO;

namespace Zallavel.Software.Framework.BaseClasses
{
    /// <summary>
    /// Configuração do agente, lida do arquivo de configuração da aplicação (appSettings).
    /// </summary>
    public static class EnvironmentInformation
    {
        static string _connectionsFolder;
        static string _frameworkDefaultConnection;

        /// <summary>
        /// Arquivo de conexão do banco de controle do framework (ETL).
        /// </summary>
        public static string FrameworkDefaultConnection
        {
            get { return _frameworkDefaultConnection ?? ConfigurationManager.AppSettings["FrameworkDefaultConnection"]; }
            set { _frameworkDefaultConnection = value; }
        }

        /// <summary>
        /// Pasta dos arquivos de conexão (&lt;nome&gt;.xml).
        /// </summary>
        public static string ConnectionsFolder
        {
            get
            {
                if (_connectionsFolder == null)
                    _connectionsFolder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                        ConfigurationManager.AppSettings["ConnectionsFolder"] ?? "Connections"));
                return _connectionsFolder;
            }
            set { _connectionsFolder = value; }
        }
    }
}
