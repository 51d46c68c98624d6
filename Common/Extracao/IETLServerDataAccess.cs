/*
 * Declares the database operations connectors use during extraction: binding to a connection file,
 * opening and closing the connection and clearing its pool, building commands and filter clauses,
 * reading table structure, scalars and rows, and writing tables in batches. It holds no logic, so
 * each behaviour, including failure handling, belongs to the implementing class.
 */
using System.Data;
using System.Data.Common;
using Zallavel.Software.Framework.BaseClasses;

namespace Zallavel.Software.ETL.EXT.Common.Extracao
{
    /// <summary>
    /// Acesso ao banco de dados de um arquivo de conexão, usado pelos conectores durante a extração.
    /// </summary>
    public interface IETLServerDataAccess
    {
        DbConnection Connection { get; }
        bool Connected { get; }
        string TableOwner { get; }
        ETLDatabaseType DatabaseType { get; }

        IETLServerDataAccess CreateNewDataAccess(string connectionFile);
        void ConnectToDatabase(string connectionFile);
        void OpenConnection();
        void CloseConnection();
        void ClearPool();

        DbCommand CreateCommand(string sql);
        /// <summary>
        /// filters is a ParameterList whose items carry a name, an operator, a value and the
        /// condition joining them to the next item.
        /// </summary>
        void AddWhereClause(DbCommand command, ParameterList filters);

        DataTable GetTableStructure(string tableName);
        object ExecuteScalar(string sql);
        object ExecuteScalar(string sql, ParameterList parameters);
        DataTable Select(string tableName, string sql, ParameterList parameters);

        DataTable BatchInsert(DataTable table, bool returnErrors);
        void BatchInsertOracle(DataTable table);
        void Batch(DataTable table, string tableName, int batchSize);
    }
}
