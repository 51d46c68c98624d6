// Stand-in for the ETL application server (not rebuilt): the Central de Extração server
// CentralExtracaoController.soap, answering from the ETL control database.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Text;
using Zallavel.Software.ETL.EXT.Common.CentralExtracao;
using Zallavel.Software.ETL.EXT.Servers.Scheduler;
using Zallavel.Software.Framework.BaseClasses;

namespace Zallavel.Software.ETL.EXT.Servers.CentralExtracao
{
    /// <summary>
    /// Painel de execuções, configuração global do ETL, logs das tarefas e limpeza.
    /// </summary>
    public class CentralExtracaoController : ICentralExtracao
    {
        #region Painel

        /// <summary>
        /// Sistema remoto → mapeamento → execuções desde a data informada (mapeamentos sem execução vêm com as colunas EPP_* nulas).
        /// </summary>
        public DataTable GetDataLoad(List<string> sistemas, bool somenteProcessadas, bool somenteEmExecucao, DateTime desde)
        {
            DataTable result = new DataTable("DATALOAD");
            foreach (string column in new[] { "ERS_ID", "ERS_DESC", "ETC_ID", "ETC_DESC", "ETC_CODIGO", "ETM_ID", "ETM_CODIGO", "INT_ID", "EPP_ID", "EPP_LOG_RESUMO", "USR_LOGIN", "TASK_OWNER", "TASK_ID" })
                result.Columns.Add(column, typeof(string));
            foreach (string column in new[] { "EPP_DATA_PROCESSAMENTO", "EPP_DATA_TERMINO_PROCESSAMENTO", "SCD_SCHEDULEDATE", "SCD_SCHEDULETIME" })
                result.Columns.Add(column, typeof(DateTime));
            foreach (string column in new[] { "EPP_STATUS", "EPP_FREQUENCIA", "EPP_VIEW" })
                result.Columns.Add(column, typeof(int));
            result.Columns.Add("EPP_REGISTROS_ENCONTRADOS", typeof(long));
            result.Columns.Add("EPP_REGISTROS_PROCESSADOS", typeof(long));

            ParameterList filters = new ParameterList();
            foreach (string sistema in sistemas)
                filters.AddParameter("S.ERS_DESC", Operator.In, sistema, Condition.AND);
            List<int> status = new List<int>();
            if (somenteProcessadas)
                status.AddRange(new[] { (int)StatusJob.Processada, (int)StatusJob.ProcessadaComEx, (int)StatusJob.ProcessadaEx, (int)StatusJob.ProcessadaComAviso });
            if (somenteEmExecucao)
                status.Add((int)StatusJob.EM_EXECUCAO);
            foreach (int code in status)
                filters.AddParameter("P.EPP_STATUS", Operator.In, code, Condition.AND);

            return ControlDatabase.Select("DATALOAD", string.Format(CultureInfo.InvariantCulture, @"
                SELECT S.ERS_ID, S.ERS_DESC, T.ETC_ID, T.ETC_DESC, T.ETC_CODIGO, M.ETM_ID, M.ETM_CODIGO, M.INT_ID,
                       P.EPP_ID, P.EPP_LOG_RESUMO, P.USR_ID AS USR_LOGIN, P.TASK_OWNER, P.TASK_ID,
                       P.EPP_DATA_PROCESSAMENTO, P.EPP_DATA_TERMINO_PROCESSAMENTO, C.SCD_SCHEDULEDATE, C.SCD_SCHEDULETIME,
                       P.EPP_STATUS, P.EPP_FREQUENCIA, P.EPP_VIEW, P.EPP_REGISTROS_ENCONTRADOS, P.EPP_REGISTROS_PROCESSADOS
                FROM ETL_REM_SYS_PARAM R
                INNER JOIN ETL_SISTEMA_REMOTO S ON S.ERS_ID = R.ERS_ID
                INNER JOIN ETL_MAPEAMENTO M ON M.ETM_ID = R.ETM_ID
                LEFT JOIN ETL_TIPO_CONEXAO T ON T.ETC_ID = M.ETC_ID
                LEFT JOIN ETL_PAINEL_PROCESSO P ON P.ESP_ID = R.ESP_ID AND (P.EPP_DATA_PROCESSAMENTO IS NULL OR P.EPP_DATA_PROCESSAMENTO >= '{0:yyyy-MM-dd HH:mm:ss}')
                LEFT JOIN PWF_SCHEDULER C ON C.SCD_TASKID = P.TASK_ID
                ORDER BY S.ERS_DESC, M.ETM_CODIGO, P.EPP_DATA_PROCESSAMENTO DESC", desde), filters, result);
        }

        /// <summary>
        /// Contadores das execuções em andamento.
        /// </summary>
        public DataTable RecuperaRegProcess(string sessionId)
        {
            ParameterList filters = new ParameterList();
            filters.AddParameter("EPP_STATUS", Operator.Equal, (int)StatusJob.EM_EXECUCAO, Condition.None);
            return ControlDatabase.Select("REGPROCESS", "SELECT TASK_ID, EPP_REGISTROS_ENCONTRADOS, EPP_REGISTROS_PROCESSADOS FROM ETL_PAINEL_PROCESSO", filters);
        }

        public DataTable GetImagesMapLoad()
        {
            return ControlDatabase.Select("IMAGES", "SELECT ETM_ID, ETM_IMAGE FROM ETL_MAPEAMENTO WHERE ETM_IMAGE IS NOT NULL", null);
        }

        public string GetTypeMapping(string idMapeamento)
        {
            DataTable mapping = ControlDatabase.Select("ETL_MAPEAMENTO", "SELECT ETM_TIPO FROM ETL_MAPEAMENTO", Filter("ETM_ID", idMapeamento));
            return mapping.Rows.Count > 0 ? mapping.Rows[0]["ETM_TIPO"].ToString() : string.Format("Mapeamento '{0}' não encontrado", idMapeamento);
        }

        public string GetLogResumo(string taskId)
        {
            DataTable panel = ControlDatabase.Select("ETL_PAINEL_PROCESSO", "SELECT EPP_LOG_RESUMO FROM ETL_PAINEL_PROCESSO", Filter("TASK_ID", taskId));
            return panel.Rows.Count > 0 ? panel.Rows[0]["EPP_LOG_RESUMO"].ToString() : string.Empty;
        }

        /// <summary>
        /// Execuções da interface, a mais recente primeiro (uma linha com as colunas da execução nulas se ela ainda não rodou).
        /// </summary>
        public DataTable GetInterfaceInfo(string intId)
        {
            return ControlDatabase.Select("INTERFACE", @"SELECT P.TASK_ID, I.INT_NOME, P.IPP_LOG_RESUMO, P.IPP_FREQUENCIA
                FROM ETL_INTERFACE I LEFT JOIN ETL_INTERFACE_PAINEL P ON P.INT_ID = I.INT_ID ORDER BY P.IPP_DATA DESC", Filter("I.INT_ID", intId));
        }

        public void RemoveRegPainel(string eppId)
        {
            ControlDatabase.Execute("DELETE FROM ETL_PAINEL_PROCESSO WHERE EPP_ID = @p0", eppId);
        }

        public void AtualizaTarefa(string sessionId, string taskId, string status, string log)
        {
            ControlDatabase.Execute("UPDATE ETL_PAINEL_PROCESSO SET EPP_STATUS = @p0, EPP_LOG_RESUMO = @p1, EPP_DATA_ULT_ALTERACAO = @p2 WHERE TASK_ID = @p3",
                Convert.ToInt32(status), log, DateTime.Now, taskId);
        }

        public void AtualizaViewDetail(string sessionId, string taskId, int viewDetail)
        {
            ControlDatabase.Execute("UPDATE ETL_PAINEL_PROCESSO SET EPP_VIEW = @p0 WHERE TASK_ID = @p1", viewDetail, taskId);
        }

        /// <summary>
        /// Remove as execuções encerradas há mais de N dias (0: todas as encerradas), com suas tarefas e logs.
        /// </summary>
        public void TasksExpurgo(string dias)
        {
            DateTime limite = DateTime.Now.AddDays(-Convert.ToInt32(dias));
            const string encerradas = "EPP_STATUS NOT IN (0, 1, 2, 6, 7, 8, 10) AND (EPP_DATA_PROCESSAMENTO IS NULL OR EPP_DATA_PROCESSAMENTO <= @p0)";
            ControlDatabase.Execute("DELETE FROM PWF_SCHEDULER_LOG WHERE SCD_TASKID IN (SELECT TASK_ID FROM ETL_PAINEL_PROCESSO WHERE " + encerradas + ")", limite);
            ControlDatabase.Execute("DELETE FROM PWF_SCHEDULER WHERE SCD_TASKID IN (SELECT TASK_ID FROM ETL_PAINEL_PROCESSO WHERE " + encerradas + ")", limite);
            ControlDatabase.Execute("DELETE FROM ETL_PAINEL_PROCESSO WHERE " + encerradas, limite);
        }

        #endregion

        #region Configuração

        public DataTable GetSchedulerParam()
        {
            return ControlDatabase.Select("ETL_SCHEDULER_PARAM", "SELECT ESP_PARAMNAME, ESP_VALUE FROM ETL_SCHEDULER_PARAM", null);
        }

        public bool AtualizaConfiguracoesETL(int errorLimit, int oracleBatchSize, int numDias, int timeOutSap)
        {
            const string sql = "INSERT OR REPLACE INTO ETL_SCHEDULER_PARAM (ESP_PARAMNAME, ESP_VALUE) VALUES (@p0, @p1)";
            try
            {
                ControlDatabase.Execute(sql, "ETL_ERROR_LIMIT", errorLimit.ToString());
                ControlDatabase.Execute(sql, "ETL_ORACLE_BATCHSIZE", oracleBatchSize.ToString());
                ControlDatabase.Execute(sql, "NUM_EXEC_EXT", numDias.ToString());
                ControlDatabase.Execute(sql, "ETL_SAP_TIMEOUT", timeOutSap.ToString());
                return true;
            }
            catch (DbException)
            {
                return false;
            }
        }

        public DataTable GetAllPDFsMappings()
        {
            return ControlDatabase.Select("PDFS", "SELECT ETM_CODIGO, ETM_VERSION, ETM_LAYOUT_PDF FROM ETL_MAPEAMENTO WHERE ETM_LAYOUT_PDF IS NOT NULL", null);
        }

        #endregion

        #region Sistemas remotos

        public DataTable LoadSistemasRemotos()
        {
            return ControlDatabase.Select("ETL_SISTEMA_REMOTO", "SELECT ERS_ID, ERS_DESC FROM ETL_SISTEMA_REMOTO ORDER BY ERS_DESC", null);
        }

        /// <summary>
        /// Impede excluir um sistema remoto que ainda tem mapeamentos: devolve quais (vazio se pode excluir).
        /// </summary>
        public string ValidaExclusao(string ersId)
        {
            DataTable mappings = ControlDatabase.Select("ETL_REM_SYS_PARAM", @"SELECT M.ETM_CODIGO FROM ETL_REM_SYS_PARAM R
                INNER JOIN ETL_MAPEAMENTO M ON M.ETM_ID = R.ETM_ID", Filter("R.ERS_ID", ersId));
            if (mappings.Rows.Count == 0)
                return string.Empty;
            return "mapeamento(s) vinculado(s): " + string.Join(", ", mappings.Rows.Cast<DataRow>().Select(r => r["ETM_CODIGO"].ToString()).ToArray());
        }

        #endregion

        #region Tarefas

        public SchedulerJob GetTaskFromDatabase(string taskId)
        {
            return SchedulerService.ReadTask(taskId);
        }

        public List<ScheduledJobInformation> GetSchedulerListLogInfo(string taskId)
        {
            return ControlDatabase.Select("PWF_SCHEDULER_LOG", "SELECT SCL_DATE, SCL_MESSAGE FROM PWF_SCHEDULER_LOG ORDER BY SCL_ID", Filter("SCD_TASKID", taskId))
                .Rows.Cast<DataRow>().Select(r => new ScheduledJobInformation { Date = (DateTime)r["SCL_DATE"], Message = r["SCL_MESSAGE"].ToString() }).ToList();
        }

        public string GetSchedulerLogInfo(string taskId, string scdId)
        {
            StringBuilder log = new StringBuilder();
            foreach (ScheduledJobInformation information in GetSchedulerListLogInfo(taskId))
                log.AppendLine(string.Format("{0:dd/MM/yyyy HH:mm:ss} - {1}", information.Date, information.Message));
            return log.ToString();
        }

        public void ExcluiTarefaLogs(string taskId)
        {
            ControlDatabase.Execute("DELETE FROM PWF_SCHEDULER_LOG WHERE SCD_TASKID = @p0", taskId);
        }

        #endregion

        static ParameterList Filter(string name, object value)
        {
            ParameterList filters = new ParameterList();
            filters.AddParameter(name, Operator.Equal, value, Condition.None);
            return filters;
        }
    }
}
