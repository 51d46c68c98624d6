/*
 * Defines the pieces that extraction connectors share: logging and status callback delegates,
 * table and field mappings, the IETLConnector contract and an abstract base class.
 * ETLBaseConnector raises its events only through AddLog, AddLogDetail, AddSchedulerErro and
 * GetTaskStatus, so a connector with no subscriber simply drops the message. ReadData runs through
 * the protected ExtractData that each subclass supplies. The constructor sets Mappings, Formulas,
 * Filters and SourceTablesList to empty objects and Name to an empty string, so callers can add to
 * them right away.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Zallavel.Software.Framework.BaseClasses;

namespace Zallavel.Software.ETL.EXT.Common.Extracao
{
    /// <summary>
    /// Takes a message and optional arguments, which AddLog and AddLogDetail pass along unchanged.
    /// </summary>
    public delegate void LogMethodHandler(string message, params object[] args);

    public delegate void LogSchedulerErrosHandler(string message);

    /// <summary>
    /// Lets a connector ask its host for the current task status; the result is untyped.
    /// </summary>
    public delegate object TaskStatusHandler();

    /// <summary>
    /// Contexto de uma execução do motor de extração.
    /// </summary>
    public class ETLExtraction
    {
    }

    public class ETLSondaConnector
    {
    }

    public class ETLBaseFormula
    {
    }

    /// <summary>
    /// Campo de origem → campo de destino.
    /// </summary>
    public class ETLFieldMappings : Dictionary<string, string>
    {
    }

    /// <summary>
    /// Pairs one source table with one target table. FieldMappings is created empty for each
    /// instance and can only be filled, never replaced.
    /// </summary>
    public class ETLTableMappings
    {
        public ETLTableMappings(string sourceTable, string targetTable)
        {
            SourceTable = sourceTable;
            TargetTable = targetTable;
            FieldMappings = new ETLFieldMappings();
        }

        public string SourceTable { get; set; }

        public string TargetTable { get; set; }

        public ETLFieldMappings FieldMappings { get; private set; }
    }

    /// <summary>
    /// This is a plain list, so the same table pair can be added more than once.
    /// </summary>
    public class ETLTableMappingsCollection : List<ETLTableMappings>
    {
        /// <summary>
        /// Shortcut that builds the pair with an empty field map.
        /// </summary>
        public void Add(string sourceTable, string targetTable)
        {
            Add(new ETLTableMappings(sourceTable, targetTable));
        }
    }

    /// <summary>
    /// Contrato dos conectores acionados pelo motor de extração.
    /// </summary>
    public interface IETLConnector
    {
        event LogMethodHandler LogMethod;
        event LogMethodHandler LogDetailMethod;
        event LogSchedulerErrosHandler LogSchedulerErrosMethod;
        /// <summary>
        /// The connector pulls task status from the host on demand through this event.
        /// </summary>
        event TaskStatusHandler NeedTaskStatus;

        string LogDir { get; set; }
        string Name { get; set; }
        int BatchSize { get; set; }
        ETLLogLevel LogLevel { get; set; }
        bool ContinueOnError { get; set; }
        bool SalvaTodasTabelas { get; set; }
        bool Debug { get; set; }
        bool InsertNull { get; set; }
        IETLServerDataAccess DataAccess { get; set; }
        ParameterList Filters { get; set; }
        DataTable StructureTableParent { get; set; }
        Dictionary<string, long?> ListTablesDestRows { get; set; }
        ETLTableMappingsCollection Mappings { get; }
        IDictionary<string, ETLBaseFormula> Formulas { get; }

        void Setup(DataRow dataSourceRow, bool isOrigin, JobParams jobParams);
        long? TotalRegistrosOrigem(out bool contApenasCapa);
        void doBeforeExtraction(ETLExtraction extraction);
        DbDataReader ReadData();
        void doAfterStep(ETLExtraction extraction);
        DataTable GetDestinationStructure(string tableName, bool escrevelog);
        void SaveData(DataTable dtDestination);
        void RemoveData();
        void Close();
        bool SupportsMultipleResultSetsSource();
    }

    public interface IETLFormulaConnector
    {
    }

    public interface IETLFormulaDatabaseConnector
    {
        string ConnectionFile { get; }
    }

    /// <summary>
    /// Base dos conectores: log da tarefa, parâmetros da execução, mapeamentos, fórmulas e filtros.
    /// </summary>
    public abstract class ETLBaseConnector
    {
        #region Eventos

        public event LogMethodHandler LogMethod;
        public event LogMethodHandler LogDetailMethod;
        public event LogSchedulerErrosHandler LogSchedulerErrosMethod;
        public event TaskStatusHandler NeedTaskStatus;

        #endregion

        protected ETLBaseConnector()
        {
            Mappings = new ETLTableMappingsCollection();
            Formulas = new Dictionary<string, ETLBaseFormula>();
            Filters = new ParameterList();
            SourceTablesList = new List<string>();
            Name = string.Empty;
        }

        #region Propriedades

        public string LogDir { get; set; }
        public string Name { get; set; }
        public int BatchSize { get; set; }
        public ETLLogLevel LogLevel { get; set; }
        public bool ContinueOnError { get; set; }
        public bool SalvaTodasTabelas { get; set; }
        public bool Debug { get; set; }
        public bool InsertNull { get; set; }
        public IETLServerDataAccess DataAccess { get; set; }
        public ParameterList Filters { get; set; }
        public ETLTableMappingsCollection Mappings { get; private set; }
        public IDictionary<string, ETLBaseFormula> Formulas { get; private set; }
        public JobParams CurrentJobParams { get; set; }
        public DataRow DataSourceRow { get; set; }
        public List<string> SourceTablesList { get; private set; }

        #endregion

        #region Log

        /// <summary>
        /// Checks for a subscriber first, because invoking an event that has no handler would throw
        /// NullReferenceException.
        /// </summary>
        public void AddLog(string message, params object[] args)
        {
            if (LogMethod != null)
                LogMethod(message, args);
        }

        public void AddLogDetail(string message, params object[] args)
        {
            if (LogDetailMethod != null)
                LogDetailMethod(message, args);
        }

        public void AddSchedulerErro(string message)
        {
            if (LogSchedulerErrosMethod != null)
                LogSchedulerErrosMethod(message);
        }

        public object GetTaskStatus()
        {
            // Returns null when nothing is subscribed; otherwise returns whatever the handler
            // returns.
            return NeedTaskStatus != null ? NeedTaskStatus() : null;
        }

        #endregion

        #region Ciclo da extração

        /// <summary>
        /// Lê a origem: o motor de extração percorre o leitor devolvido por ExtractData().
        /// </summary>
        public DbDataReader ReadData()
        {
            // Public entry point that runs the subclass's parameterless ExtractData; the caller
            // reads the returned reader.
            return ExtractData();
        }

        protected abstract DbDataReader ExtractData();

        protected abstract DbDataReader ExtractData(ETLSondaConnector classe, string tableName);

        /// <summary>
        /// Empty hooks around the run. Override them only when a connector needs work before the
        /// extraction or after a step.
        /// </summary>
        public virtual void doBeforeExtraction(ETLExtraction extraction)
        {
        }

        public virtual void doAfterStep(ETLExtraction extraction)
        {
        }

        public abstract void Close();

        /// <summary>
        /// Subclasses supply the copy, typed as IETLConnector.
        /// </summary>
        public abstract IETLConnector Clone();

        /// <summary>
        /// Each capability check defaults to false; a connector opts in by overriding it.
        /// </summary>
        public virtual bool SupportsMultiThreading()
        {
            return false;
        }

        public virtual bool SupportsMultipleResultSetsSource()
        {
            return false;
        }

        public virtual bool SupportsMultipleResultSetsTarget()
        {
            return false;
        }

        #endregion
    }
}
