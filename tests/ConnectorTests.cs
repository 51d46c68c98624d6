/*
 * Tests of the database connector, run through RunExtraction.Copy between two SQLite databases.
 * origem holds clients and orders; destino holds the framework metadata schema plus target tables.
 * Each test adds source and destination FonteDeDados rows under one Tabela row of an in-memory
 * ExtracaoDataSet, sets job parameters and filters, and runs the copy. It then checks the returned
 * count, the destination rows and the collected log lines. The last tests call the connector and
 * the connection string builder directly. Test parallelization is off for the whole assembly,
 * since the Central tests set static state such as the framework default connection and principal.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using Xunit;
using Zallavel.Software.ETL.EXT.Common.Connectors.Database;
using Zallavel.Software.ETL.EXT.Common.Extracao;
using Zallavel.Software.ETL.EXT.Examples;
using Zallavel.Software.Framework.BaseClasses;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zallavel.ETL.Tests
{
    /// <summary>
    /// O conector de banco de dados acionado como o motor de extração o aciona (examples/RunExtraction).
    /// </summary>
    public class ConnectorTests : IDisposable
    {
        readonly SqliteDatabases _databases = new SqliteDatabases();
        readonly ExtracaoDataSet _definition = new ExtracaoDataSet();
        /// <summary>
        /// The Tabela row that every data source made by DataSource is attached to.
        /// </summary>
        readonly DataRow _stage;
        /// <summary>
        /// Messages given to the log callback, in the order they arrive.
        /// </summary>
        readonly List<string> _log = new List<string>();

        public ConnectorTests()
        {
            // Four clients (Ana and Carla in SP, Davi in MG) and three orders: two for client 1
            // and one for client 3. LOTE and CTRL start null and matter only to the batch-control
            // tests.
            _databases.Create("origem", @"
                CREATE TABLE CLIENTE (ID INTEGER PRIMARY KEY, NOME VARCHAR(50), UF CHAR(2), LOTE VARCHAR(40), CTRL CHAR(1));
                INSERT INTO CLIENTE (ID, NOME, UF) VALUES (1, 'Ana', 'SP'), (2, 'Bruno', 'RJ'), (3, 'Carla', 'SP'), (4, 'Davi', 'MG');
                CREATE TABLE PEDIDO (PEDIDO_ID INTEGER PRIMARY KEY, CLIENTE_ID INTEGER, VALOR NUMERIC);
                INSERT INTO PEDIDO VALUES (10, 1, 100), (11, 1, 50), (12, 3, 70);");
            // The destination starts from the metadata schema copied next to the test binaries.
            // That schema includes the unique-index dictionary tables one test drops.
            _databases.Create("destino", File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schema", "pwf_metadata.sql")) + @"
                CREATE TABLE CLIENTE_COPIA (ID INTEGER PRIMARY KEY, NOME VARCHAR(50), UF CHAR(2));
                CREATE TABLE PEDIDO_CLIENTE (PEDIDO_ID INTEGER PRIMARY KEY, NOME VARCHAR(50), VALOR NUMERIC);");
            DataRow extraction = _definition.Tables["Extracao"].Rows.Add();
            // The Tabela row's third column takes the Extracao row's Id, linking the stage to the
            // extraction.
            _stage = _definition.Tables["Tabela"].Rows.Add(null, "Cópia", extraction["Id"]);
        }

        public void Dispose()
        {
            _databases.Dispose();
        }

        /// <summary>
        /// OrigemDestino is true for the source side. BD_Tabela holds a table name, a
        /// comma-separated list for a join, or a full SQL query, as the tests below use it.
        /// </summary>
        ExtracaoDataSet.FonteDeDadosRow DataSource(bool isOrigin, string connection, string table)
        {
            ExtracaoDataSet.FonteDeDadosRow row = (ExtracaoDataSet.FonteDeDadosRow)_definition.FonteDeDados.NewRow();
            row.OrigemDestino = isOrigin;
            row.BD_ConnectionFile = connection;
            row.BD_Tabela = table;
            row["tabelaFonteDeDadosIdFK"] = _stage["Id"];
            _definition.FonteDeDados.Rows.Add(row);
            return row;
        }

        /// <summary>
        /// ConnectionSource and ConnectionDest are the job's connection parameters.
        /// UpdateExistingRecords decides whether rows already in the destination are updated.
        /// </summary>
        static JobParams Params(bool updateExisting = false)
        {
            JobParams jobParams = new JobParams();
            jobParams.AddJobParam(new JobParam { Name = "ConnectionSource", Value = "origem" });
            jobParams.AddJobParam(new JobParam { Name = "ConnectionDest", Value = "DESTINO.xml" });
            jobParams.AddJobParam(new JobParam { Name = "UpdateExistingRecords", Value = updateExisting });
            return jobParams;
        }

        /// <summary>
        /// Copies sourceTable into targetTable with the default parameters, and an empty filter
        /// list when none is given. It returns the count the engine reports.
        /// </summary>
        long Copy(string sourceTable, string targetTable, ParameterList filters = null, bool updateExisting = false)
        {
            return RunExtraction.Copy(DataSource(true, "origem", sourceTable), DataSource(false, "destino", targetTable),
                Params(updateExisting), filters ?? new ParameterList(), _log.Add);
        }

        object Destination(string sql)
        {
            return _databases.Execute("destino", sql);
        }

        [Fact]
        public void CopiesTheFilteredRowsOfATableIntoTheDestination()
        {
            ParameterList filters = new ParameterList();
            filters.AddParameter("CLIENTE.UF", Operator.Equal, "SP", Condition.And);

            Assert.Equal(2, Copy("CLIENTE", "CLIENTE_COPIA", filters));
            Assert.Equal("Ana,Carla", Destination("SELECT group_concat(NOME) FROM (SELECT NOME FROM CLIENTE_COPIA ORDER BY ID)"));
            Assert.Contains("Registros na origem: 2", _log);
        }

        [Fact]
        public void BracketFiltersOfTheRegisterGroupTheirConditions()
        {
            // The bracket entries have an empty field and carry the bracket operator as text. They
            // group the name conditions, so the filter reads UF = 'SP' AND (NOME = 'Ana' OR NOME =
            // 'Davi'). Davi is in MG, so only Ana passes. Without the brackets, AND would bind
            // first and Davi would pass as well, giving two rows.
            ParameterList filters = new ParameterList();
            filters.AddParameter("CLIENTE.UF", Operator.Equal, "SP", Condition.And);
            filters.AddParameter("", Operator.Equal, Operator.OpenBracket.ToString(), Condition.And);
            filters.AddParameter("CLIENTE.NOME", Operator.Equal, "Ana", Condition.OR);
            filters.AddParameter("CLIENTE.NOME", Operator.Equal, "Davi", Condition.And);
            filters.AddParameter("", Operator.Equal, Operator.CloseBracket.ToString(), Condition.And);

            Assert.Equal(1, Copy("CLIENTE", "CLIENTE_COPIA", filters));
            Assert.Equal("Ana", Destination("SELECT NOME FROM CLIENTE_COPIA"));
        }

        [Fact]
        public void JoinedTablesAreReadThroughTheJoinNotAsACartesianProduct()
        {
            ExtracaoDataSet.FonteDeDadosRow source = DataSource(true, "origem", "CLIENTE,PEDIDO");
            // Inner join of CLIENTE.ID to PEDIDO.CLIENTE_ID, tied to the source row. The copy must
            // give one row per order, 3, rather than the 4 x 3 = 12 of a cartesian product.
            _definition.Join.Rows.Add(null, 0, "Inner Join", "CLIENTE", "ID", "PEDIDO", "CLIENTE_ID", source.Id);

            long copied = RunExtraction.Copy(source, DataSource(false, "destino", "PEDIDO_CLIENTE"), Params(), new ParameterList(), _log.Add);

            Assert.Equal(3, copied);
            Assert.Equal("Ana,Ana,Carla", Destination("SELECT group_concat(NOME) FROM (SELECT NOME FROM PEDIDO_CLIENTE ORDER BY PEDIDO_ID)"));
        }

        [Fact]
        public void AnSqlQueryWithCommasAndQualifiedNamesIsReadAsWritten()
        {
            ParameterList filters = new ParameterList();
            // Orders are worth 100, 50 and 70, so VALOR >= 70 keeps orders 10 and 12. The filter
            // uses the query's own alias.
            filters.AddParameter("P.VALOR", Operator.GreaterThanEqual, 70, Condition.And);

            Assert.Equal(2, Copy("SELECT P.PEDIDO_ID, C.NOME, P.VALOR FROM PEDIDO P, CLIENTE C WHERE C.ID = P.CLIENTE_ID ORDER BY P.PEDIDO_ID", "PEDIDO_CLIENTE", filters));
            Assert.Equal("10,12", Destination("SELECT group_concat(PEDIDO_ID) FROM (SELECT PEDIDO_ID FROM PEDIDO_CLIENTE ORDER BY PEDIDO_ID)"));
        }

        [Fact]
        public void UpdateExistingRecordsUpdatesTheRowsThatAreAlreadyInTheDestination()
        {
            // ID 1 is already present with other values. With updating on, it is overwritten
            // rather than added again, so the count stays at four.
            Destination("INSERT INTO CLIENTE_COPIA VALUES (1, 'Antiga', 'XX')");

            Copy("CLIENTE", "CLIENTE_COPIA", null, true);

            Assert.Equal(4L, Destination("SELECT COUNT(*) FROM CLIENTE_COPIA"));
            Assert.Equal("Ana", Destination("SELECT NOME FROM CLIENTE_COPIA WHERE ID = 1"));

            // A text primary key containing an apostrophe. The existing row must be matched and
            // updated to PB, and Recife inserted with PE.
            _databases.Execute("origem", "CREATE TABLE CIDADE (NOME VARCHAR(50) PRIMARY KEY, UF CHAR(2)); INSERT INTO CIDADE VALUES ('Olho d''Água', 'PB'), ('Recife', 'PE');");
            Destination("CREATE TABLE CIDADE_COPIA (NOME VARCHAR(50) PRIMARY KEY, UF CHAR(2)); INSERT INTO CIDADE_COPIA VALUES ('Olho d''Água', 'XX');");
            Copy("CIDADE", "CIDADE_COPIA", null, true);
            Assert.Equal("PB,PE", Destination("SELECT group_concat(UF) FROM (SELECT UF FROM CIDADE_COPIA ORDER BY NOME)"));
        }

        [Fact]
        public void ADestinationWithoutTheDictionaryOfUniqueIndexesStillTakesTheRows()
        {
            // Drops the two index dictionary tables that came with the metadata schema; all four
            // clients must still be inserted.
            Destination("DROP TABLE PWF_DBOBJECT_INDEXINFO; DROP TABLE PWF_DBOBJECT_INDEX; CREATE TABLE CLIENTE_SEM_INDICES (ID INTEGER PRIMARY KEY, NOME VARCHAR(50));");

            Assert.Equal(4, Copy("CLIENTE", "CLIENTE_SEM_INDICES"));
            Assert.Equal(4L, Destination("SELECT COUNT(*) FROM CLIENTE_SEM_INDICES"));
        }

        [Fact]
        public void BatchControlCopiesOnlyTheMarkedBatchFlagsItAndRemovesItFromTheSource()
        {
            // Client 4 already belongs to an earlier batch and carries the processed flag, so only
            // clients 1 to 3 are read.
            _databases.Execute("origem", "UPDATE CLIENTE SET LOTE = 'ANTERIOR', CTRL = '2' WHERE ID = 4");
            ExtracaoDataSet.FonteDeDadosRow source = DataSource(true, "origem", "CLIENTE");
            source.BD_ControleLote = true;
            source.BD_GUIDField = "LOTE";
            source.BD_ControleRegsMortos = true;
            source.BD_ControlField = "CTRL";
            JobParams jobParams = Params();
            jobParams.AddJobParam(new JobParam { Name = "RemoveSourceData", Value = true });
            object flagged = null;
            // The copied rows are deleted from the source at the end. The marking is therefore
            // checked at the moment the log reports it, by listing IDs flagged '2' whose batch is
            // not the earlier one.
            Action<string> log = message =>
            {
                _log.Add(message);
                if (message == "Registros processados marcados")
                    flagged = _databases.Execute("origem", "SELECT group_concat(ID) FROM CLIENTE WHERE CTRL = '2' AND LOTE <> 'ANTERIOR'");
            };

            long copied = RunExtraction.Copy(source, DataSource(false, "destino", "CLIENTE_COPIA"), jobParams, new ParameterList(), log);

            Assert.Equal(3, copied);
            Assert.Contains("Registros na origem: 3", _log);
            Assert.Equal("Ana,Bruno,Carla", Destination("SELECT group_concat(NOME) FROM (SELECT NOME FROM CLIENTE_COPIA ORDER BY ID)"));
            Assert.Equal("1,2,3", flagged);
            // With RemoveSourceData set, the three copied clients are deleted from the source and
            // only Davi remains.
            Assert.Equal("Davi", _databases.Execute("origem", "SELECT group_concat(NOME) FROM CLIENTE"));
        }

        [Theory]
        [InlineData("SELECT ID, NOME, UF FROM CLIENTE")]
        [InlineData("SELECT ID, NOME, UF\nFROM CLIENTE")]
        public void BatchControlOnAnSqlQueryMarksTheTableItsFromClauseEndsWith(string query)
        {
            // Client 4 goes into an earlier batch. Whether FROM follows a space or a line break,
            // the query's table must be found so that only the other three are copied.
            _databases.Execute("origem", "UPDATE CLIENTE SET LOTE = 'ANTERIOR' WHERE ID = 4");
            ExtracaoDataSet.FonteDeDadosRow source = DataSource(true, "origem", query);
            source.BD_ControleLote = true;
            source.BD_GUIDField = "LOTE";

            Assert.Equal(3, RunExtraction.Copy(source, DataSource(false, "destino", "CLIENTE_COPIA"), Params(), new ParameterList(), _log.Add));
        }

        [Fact]
        public void AMissingSourceTableReadsNothingAndAMissingDestinationTableFails()
        {
            ETLDatabaseConnector origin = new ETLDatabaseConnector { DataAccess = new ETLServerDataAccess() };
            // A missing source table gives null from both the count and the read. The missing
            // destination table instead throws from the database.
            origin.Setup(DataSource(true, "origem", "NAO_EXISTE"), true, Params());
            bool onlyHeader;
            Assert.Null(origin.TotalRegistrosOrigem(out onlyHeader));
            Assert.Null(origin.ReadData());

            ETLDatabaseConnector destination = new ETLDatabaseConnector { DataAccess = new ETLServerDataAccess() };
            destination.Setup(DataSource(false, "destino", "NAO_EXISTE"), false, Params());
            Assert.ThrowsAny<DbException>(() => destination.GetDestinationStructure(string.Empty, true));
        }

        [Fact]
        public void AnUnknownConnectionFileStopsTheSetup()
        {
            JobParams jobParams = Params();
            // A second ConnectionSource entry names a connection file that does not exist. Setup
            // throws an ETLException whose message names the file with its .xml extension.
            jobParams.AddJobParam(new JobParam { Name = "ConnectionSource", Value = "inexistente" });
            ETLDatabaseConnector connector = new ETLDatabaseConnector { DataAccess = new ETLServerDataAccess() };

            ETLException error = Assert.Throws<ETLException>(() => connector.Setup(DataSource(true, "inexistente", "CLIENTE"), true, jobParams));
            Assert.Contains("inexistente.xml", error.Message);
        }

        [Fact]
        public void TheConnectionStringOfADataSourceRowKeepsAPasswordWithSemicolonAndEquals()
        {
            // A plain password is written as given. A password containing ';' and '=' must come
            // back unchanged when the string is parsed, together with the catalog.
            Assert.Equal("Data Source=srv;Initial Catalog=vendas;User ID=sa;Password=segredo",
                ETLDataUtils.BuildConnectionString(ETLDatabaseType.SQLServer, "srv", "vendas", "sa", "segredo"));

            SqlConnectionStringBuilder built = new SqlConnectionStringBuilder(ETLDataUtils.BuildConnectionString(ETLDatabaseType.SQLServer, "srv", "vendas", "sa", "se;gre=do"));
            Assert.Equal("se;gre=do", built.Password);
            Assert.Equal("vendas", built.InitialCatalog);
        }
    }
}
