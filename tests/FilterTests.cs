/*
 * Checks how ETLServerDataAccess.AddWhereClause turns a ParameterList into a WHERE clause with
 * numbered parameters, against a SQLite database named "origem" that holds table T. xUnit builds a
 * new instance for each test, so each test gets a fresh database from the constructor and loses it
 * in Dispose. Where creates a command from the given SQL and lets AddWhereClause rewrite its text
 * and add the parameters.
 */
using System.Data.Common;
using Xunit;
using Zallavel.Software.ETL.EXT.Common.Extracao;
using Zallavel.Software.Framework.BaseClasses;

namespace Zallavel.ETL.Tests
{
    /// <summary>
    /// Filtros da extração (ParameterList) transformados em cláusula WHERE com parâmetros.
    /// </summary>
    public class FilterTests : System.IDisposable
    {
        readonly SqliteDatabases _databases = new SqliteDatabases();
        readonly ETLServerDataAccess _dataAccess = new ETLServerDataAccess();

        /// <summary>
        /// The database is created first and then connected to by its name, so every command in the
        /// test runs against it.
        /// </summary>
        public FilterTests()
        {
            _databases.Create("origem", "CREATE TABLE T (A INTEGER, B TEXT)");
            _dataAccess.ConnectToDatabase("origem");
        }

        public void Dispose()
        {
            _databases.Dispose();
        }

        DbCommand Where(string sql, ParameterList filters)
        {
            DbCommand command = _dataAccess.CreateCommand(sql);
            _dataAccess.AddWhereClause(command, filters);
            return command;
        }

        [Fact]
        public void OperatorsAndConditionsBecomeParameterizedComparisons()
        {
            ParameterList filters = new ParameterList();
            // Each filter's condition is the connective written after it: A >= 5 is followed by OR
            // and B LIKE by AND, while the last filter's Undefined writes nothing.
            filters.AddParameter("T.A", Operator.GreaterThanEqual, 5, Condition.OR);
            filters.AddParameter("T.B", Operator.Like, "x%", Condition.And);
            filters.AddParameter("T.B", Operator.Different, "y", Condition.Undefined);

            DbCommand command = Where("SELECT * FROM T", filters);

            Assert.Equal("SELECT * FROM T WHERE T.A >= @p0 OR T.B LIKE @p1 AND T.B <> @p2", command.CommandText);
            // Values are bound in filter order as @p0, @p1 and @p2 and keep their types, so 5
            // stays an integer.
            Assert.Equal(new object[] { 5, "x%", "y" }, new[] { command.Parameters[0].Value, command.Parameters[1].Value, command.Parameters[2].Value });
        }

        [Fact]
        public void ConsecutiveInFiltersOnOneFieldBecomeOneInList()
        {
            ParameterList filters = new ParameterList();
            // Two consecutive In filters on T.A merge into one IN list with one parameter per
            // value, and the AND after the group joins it to the T.B filter.
            filters.AddParameter("T.A", Operator.In, 1, Condition.And);
            filters.AddParameter("T.A", Operator.In, 2, Condition.And);
            filters.AddParameter("T.B", Operator.Equal, "z", Condition.Undefined);

            Assert.Equal("SELECT * FROM T WHERE T.A IN (@p0, @p1) AND T.B = @p2", Where("SELECT * FROM T", filters).CommandText);
        }

        [Fact]
        public void BracketsGroupConditionsAndAnExistingWhereIsKeptBeforeOrderBy()
        {
            ParameterList filters = new ParameterList();
            filters.AddParameter("T.A", Operator.Equal, 1, Condition.And);
            // A bracket is a filter with only an operation and a condition. The AND of the T.A
            // filter comes before the opening bracket, and the OR inside joins the two T.B
            // filters.
            filters.Add(new ParameterInfo { Operation = Operator.OpenBracket, Condition = Condition.Undefined });
            filters.AddParameter("T.B", Operator.Equal, "x", Condition.OR);
            filters.AddParameter("T.B", Operator.Equal, "y", Condition.Undefined);
            filters.Add(new ParameterInfo { Operation = Operator.CloseBracket, Condition = Condition.Undefined });

            // The query's existing WHERE condition is wrapped in parentheses and ANDed with the
            // filters, which are also in parentheses, and the result is placed before ORDER BY.
            Assert.Equal("SELECT * FROM T WHERE (A > 0) AND (T.A = @p0 AND (T.B = @p1 OR T.B = @p2)) ORDER BY A",
                Where("SELECT * FROM T WHERE A > 0 ORDER BY A", filters).CommandText);
        }
    }
}
