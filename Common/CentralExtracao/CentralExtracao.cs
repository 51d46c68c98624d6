/*
 * Two DataSets whose schemas are built in code, one for rows of the ETL_PAINEL_PROCESSO execution
 * panel and one for the ETL_REM_SYS_PARAM extraction parameters. Each default constructor creates
 * its table, its columns and its key column. The protected serialization constructor first runs
 * that default constructor and then reads the rows from an XmlDiffGram string stored in the
 * SerializationInfo. Because the rows come back as a DiffGram, their row states and original
 * values are restored along with them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Runtime.Serialization;

namespace Zallavel.Software.ETL.EXT.Common.CentralExtracao
{
    /// <summary>
    /// Painel de execuções (tabela ETL_PAINEL_PROCESSO do banco de controle).
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    public class CentralExtracao : DataSet
    {
        public CentralExtracao()
        {
            // The table is kept in the typed property as well as in Tables, so callers get typed
            // access without looking it up by name.
            DataSetName = "CentralExtracao";
            ETL_PAINEL_PROCESSO = new ETL_PAINEL_PROCESSODataTable();
            Tables.Add(ETL_PAINEL_PROCESSO);
        }

        /// <summary>
        /// Desserialização: as tabelas do construtor padrão com as linhas do DiffGram serializado.
        /// </summary>
        protected CentralExtracao(SerializationInfo info, StreamingContext context)
            : this()
        {
            // DiffGram reading does not infer a schema, which is why this constructor chains to
            // this() first; the string must have been stored under the XmlDiffGram key.
            ReadXml(new StringReader(info.GetString("XmlDiffGram")), XmlReadMode.DiffGram);
        }

        public ETL_PAINEL_PROCESSODataTable ETL_PAINEL_PROCESSO { get; private set; }

        public class ETL_PAINEL_PROCESSODataTable : DataTable
        {
            public ETL_PAINEL_PROCESSODataTable()
                : base("ETL_PAINEL_PROCESSO")
            {
                // EPP_ID is kept so it can become the primary key, which lets Rows.Find and Merge
                // match rows by it and makes the table reject duplicate ids.
                DataColumn id = Columns.Add("EPP_ID", typeof(string));
                Columns.Add("ESP_ID", typeof(string));
                Columns.Add("USR_ID", typeof(string));
                Columns.Add("EPP_DATA_PROCESSAMENTO", typeof(DateTime));
                Columns.Add("EPP_DATA_ULT_ALTERACAO", typeof(DateTime));
                Columns.Add("EPP_DATA_TERMINO_PROCESSAMENTO", typeof(DateTime));
                // Integer status holding the codes listed in the StatusJob enum.
                Columns.Add("EPP_STATUS", typeof(int));
                Columns.Add("EPP_LOG_RESUMO", typeof(string));
                Columns.Add("EPP_FREQUENCIA", typeof(int));
                Columns.Add("EPP_VIEW", typeof(int));
                Columns.Add("EPP_REGISTROS_ENCONTRADOS", typeof(long));
                Columns.Add("EPP_REGISTROS_PROCESSADOS", typeof(long));
                Columns.Add("EPP_PARAMS_ADICIONAIS", typeof(bool));
                Columns.Add("TASK_ID", typeof(string));
                Columns.Add("TASK_OWNER", typeof(string));
                Columns.Add("PWFCCID", typeof(Guid));
                // A single-column key; a row added with a null EPP_ID is rejected.
                PrimaryKey = new DataColumn[] { id };
            }
        }
    }
}

namespace Zallavel.Software.ETL.EXT.Common.SistemaRemotoParams
{
    /// <summary>
    /// Parâmetros de extração de um sistema remoto (ETL_REM_SYS_PARAM com o mapeamento).
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    public class SistemaRemotoParams : DataSet
    {
        public SistemaRemotoParams()
        {
            DataSetName = "SistemaRemotoParams";
            DataTable table = Tables.Add("ETL_REM_SYS_PARAM");
            // ESP_ID is created and made the single-column primary key in one step, so rows are
            // found and merged by it.
            table.PrimaryKey = new DataColumn[] { table.Columns.Add("ESP_ID", typeof(string)) };
            table.Columns.Add("ERS_ID", typeof(string));
            table.Columns.Add("ETM_ID", typeof(string));
            table.Columns.Add("ESP_PARAMS", typeof(byte[]));
            table.Columns.Add("ETM_CODIGO", typeof(string));
            table.Columns.Add("ETM_XML", typeof(string));
            table.Columns.Add("INT_ID", typeof(string));
            table.Columns.Add("ETC_ID", typeof(string));
        }

        /// <summary>
        /// Desserialização: as tabelas do construtor padrão com as linhas do DiffGram serializado.
        /// </summary>
        protected SistemaRemotoParams(SerializationInfo info, StreamingContext context)
            : this()
        {
            // Same restore as the execution panel set: the schema comes from this(), and the rows
            // with their states come from the stored DiffGram string.
            ReadXml(new StringReader(info.GetString("XmlDiffGram")), XmlReadMode.DiffGram);
        }
    }
}
