// Stand-in for the ETL application server (not rebuilt): the business-object service behind
// ClientRemoteConnection.Open() and AppServer.ApplyChanges(...), on the ETL control database.
using System;
using System.Data;
using System.Data.Common;
using Zallavel.Software.ETL.EXT.Common.Extracao;
using Zallavel.Software.Framework.BaseClasses;
using Zallavel.Software.Framework.Windows.Classes.Components;

namespace Zallavel.Software.ETL.EXT.Servers
{
    /// <summary>
    /// Objetos de negócio: ETL_REM_SYS_PARAM (parâmetros do sistema remoto com o XML e o código do mapeamento)
    /// e as demais tabelas do banco de controle pelo próprio nome.
    /// </summary>
    public class BusinessObjectServer : IAppServer
    {
        public DataSet Open(BusinessObjectClientInfo info)
        {
            DataTable table = info.BusinessObject == "ETL_PAINEL_PROCESSO"
                ? new Common.CentralExtracao.CentralExtracao.ETL_PAINEL_PROCESSODataTable()
                : new DataTable(info.BusinessObject);
            string sql = info.BusinessObject == "ETL_REM_SYS_PARAM"
                ? @"SELECT ETL_REM_SYS_PARAM.ESP_ID, ETL_REM_SYS_PARAM.ERS_ID, ETL_REM_SYS_PARAM.ETM_ID, ETL_REM_SYS_PARAM.ESP_PARAMS,
                           M.ETM_CODIGO, M.ETM_XML, M.INT_ID, M.ETC_ID
                    FROM ETL_REM_SYS_PARAM INNER JOIN ETL_MAPEAMENTO M ON M.ETM_ID = ETL_REM_SYS_PARAM.ETM_ID"
                : "SELECT * FROM " + info.BusinessObject;
            if (info.MetadataOnly)
                sql += " WHERE 1 = 0";

            DataSet result = new DataSet();
            result.Tables.Add(ControlDatabase.Select(info.BusinessObject, sql, info.MetadataOnly ? null : info.ParameterList, table));
            return result;
        }

        /// <summary>
        /// Grava as linhas incluídas, alteradas e excluídas de cada tabela; result indica se tudo foi gravado.
        /// </summary>
        public void ApplyChanges(BusinessObjectClientInfo info, DataSet changes, ref bool result, string sessionId)
        {
            ETLServerDataAccess dataAccess = ControlDatabase.Open();
            try
            {
                foreach (DataTable table in changes.Tables)
                    dataAccess.Batch(table, table.TableName, 1);
                result = true;
            }
            catch (DbException ex)
            {
                ETLUtils.ETLWriteEventLog("PW.ETL", ex.Message, System.Diagnostics.EventLogEntryType.Error);
                result = false;
            }
            finally
            {
                dataAccess.CloseConnection();
            }
        }
    }
}
