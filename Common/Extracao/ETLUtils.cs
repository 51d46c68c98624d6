using System;
using System.Diagnostics;

namespace Zallavel.Software.ETL.EXT.Common.Extracao
{
    public static class ETLUtils
    {
        /// <summary>
        /// Registra no log de eventos do sistema (fonte "PW.ETL"; no Mono, MONO_EVENTLOG_TYPE=local:pasta grava em arquivos).
        /// </summary>
        public static void ETLWriteEventLog(string source, string message, EventLogEntryType type)
        {
            EventLog.WriteEntry(source, message, type);
        }

        /// <summary>
        /// Cria a fonte "PW.ETL" no log de eventos, se ainda não existir.
        /// </summary>
        public static void PreparaEventLogWindows()
        {
            if (!EventLog.SourceExists("PW.ETL"))
                EventLog.CreateEventSource("PW.ETL", "Application");
        }

        /// <summary>
        /// Conector pelo nome do tipo (coluna TipoFonteDeDados), ex.: "Zallavel.Software.ETL.EXT.Common.Connectors.Database.ETLDatabaseConnector, Zallavel.Software.ETL.EXT.Common.Connectors.Database".
        /// </summary>
        public static IETLConnector GetETLConnector(string connectorType)
        {
            return (IETLConnector)Activator.CreateInstance(Type.GetType(connectorType, true));
        }
    }
}
