/*
 * Declares the calls the extraction center makes to its server. Most results come back as
 * DataTable. Task logs come back as text or as a list of ScheduledJobInformation entries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Zallavel.Software.Framework.BaseClasses;

namespace Zallavel.Software.ETL.EXT.Common.CentralExtracao
{
    /// <summary>
    /// Servidor da Central de Extração (CentralExtracaoController.soap): painel de execuções,
    /// configuração do ETL, logs das tarefas e limpeza.
    /// </summary>
    public interface ICentralExtracao
    {
        /// <summary>
        /// Filters the execution panel by a list of systems, two status flags and a start date.
        /// </summary>
        DataTable GetDataLoad(List<string> sistemas, bool somenteProcessadas, bool somenteEmExecucao, DateTime desde);
        DataTable RecuperaRegProcess(string sessionId);
        DataTable GetImagesMapLoad();
        DataTable GetSchedulerParam();
        bool AtualizaConfiguracoesETL(int errorLimit, int oracleBatchSize, int numDias, int timeOutSap);
        /// <summary>
        /// The retention period in days is passed as a string.
        /// </summary>
        void TasksExpurgo(string dias);
        DataTable LoadSistemasRemotos();
        string ValidaExclusao(string ersId);
        DataTable GetAllPDFsMappings();
        SchedulerJob GetTaskFromDatabase(string taskId);
        List<ScheduledJobInformation> GetSchedulerListLogInfo(string taskId);
        /// <summary>
        /// Reads a single log, picked by task id and scheduler id, as plain text.
        /// </summary>
        string GetSchedulerLogInfo(string taskId, string scdId);
        DataTable GetInterfaceInfo(string intId);
        string GetTypeMapping(string idMapeamento);
        string GetLogResumo(string taskId);
        void RemoveRegPainel(string eppId);
        void ExcluiTarefaLogs(string taskId);
        void AtualizaTarefa(string sessionId, string taskId, string status, string log);
        void AtualizaViewDetail(string sessionId, string taskId, int viewDetail);
    }
}
