using System.Collections.Generic;

namespace Zallavel.Software.ETL.EXT.Common.Extracao
{
    /// <summary>
    /// Servidor de extração (ExtracaoObject.soap): conexões disponíveis no servidor, finalização de execuções anteriores.
    /// </summary>
    public interface IETLServer
    {
        List<string> GetServerConnections();

        string GetFrameworkConnection();

        void FinalizePreviousPridenorConnector(string taskId, string sessionId);
    }
}
