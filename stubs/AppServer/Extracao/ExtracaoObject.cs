// Stand-in for the ETL application server (not rebuilt): the extraction server ExtracaoObject.soap.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Zallavel.Software.ETL.EXT.Common.Extracao;
using Zallavel.Software.Framework.BaseClasses;

namespace Zallavel.Software.ETL.EXT.Servers.Extracao
{
    /// <summary>
    /// Servidor de extração: conexões da pasta de conexões do servidor e finalização de execuções anteriores.
    /// </summary>
    public class ExtracaoObject : IETLServer
    {
        public List<string> GetServerConnections()
        {
            return Directory.GetFiles(EnvironmentInformation.ConnectionsFolder, "*.xml")
                .Select(f => Path.GetFileNameWithoutExtension(f)).OrderBy(f => f).ToList();
        }

        public string GetFrameworkConnection()
        {
            return EnvironmentInformation.FrameworkDefaultConnection;
        }

        /// <summary>
        /// Encerra o conector da execução anterior da tarefa antes de reprocessá-la.
        /// </summary>
        public void FinalizePreviousPridenorConnector(string taskId, string sessionId)
        {
            ControlDatabase.Execute("UPDATE ETL_PRIDENOR_CONNECTOR SET EPC_STATUS = 'F' WHERE TASK_ID = @p0", taskId);
        }
    }
}
