/*
 * Holds the serializable settings of one extraction: per-step source and target filters, run
 * flags, thread counts, and table and job parameters.
 */
using System;
using System.Collections.Generic;
using Zallavel.Software.Framework.BaseClasses;

namespace Zallavel.Software.ETL.EXT.Common.Extracao
{
    /// <summary>
    /// Filtros por etapa (Id da Tabela da extração → filtros).
    /// </summary>
    [Serializable]
    public class ETLFilters : Dictionary<int, ParameterList>
    {
        public ETLFilters()
        {
        }

        /// <summary>
        /// Dictionary serializes through ISerializable, so a [Serializable] subclass needs this
        /// constructor in order to be deserialized.
        /// </summary>
        protected ETLFilters(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Configuração de uma extração para um sistema remoto (ETL_REM_SYS_PARAM.ESP_PARAMS, serializada).
    /// </summary>
    [Serializable]
    public class ETLParams
    {
        /// <summary>
        /// Collections start empty rather than null, and NumThreads starts at 1. The other members
        /// keep their defaults of false or null.
        /// </summary>
        public ETLParams()
        {
            DatabaseFiltersSource = new ETLFilters();
            DatabaseFiltersTarget = new ETLFilters();
            TableParameters = new Dictionary<string, object>();
            JobParameters = new List<JobParams>();
            NumThreads = 1;
        }

        public ETLFilters DatabaseFiltersSource { get; set; }
        public ETLFilters DatabaseFiltersTarget { get; set; }
        public ETLLogLevel LogLevel { get; set; }
        public bool Debug { get; set; }
        public bool InsertNull { get; set; }
        public string RfcParalelAux { get; set; }
        public int? RfcParalelNumThreads { get; set; }
        public bool MultipleThreads { get; set; }
        public int NumThreads { get; set; }
        public Dictionary<string, object> TableParameters { get; set; }
        /// <summary>
        /// Typed as object, so any value can be stored here. A non-serializable value fails when
        /// the whole object is serialized.
        /// </summary>
        public object PridenorConnector { get; set; }
        public bool EncodingFile { get; set; }
        public string DirectorySource { get; set; }
        public bool ContinueOnError { get; set; }
        public List<JobParams> JobParameters { get; set; }
    }
}
