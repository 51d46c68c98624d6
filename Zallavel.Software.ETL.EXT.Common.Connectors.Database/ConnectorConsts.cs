/*
 * Holds SQL Server and Oracle metadata queries as format strings, and maps display names of
 * database types to ETLDatabaseType. GetDatabaseType turns a chosen display name into the enum.
 * GetSelectColumnsExt takes that enum, picks the matching column-listing query and fills in the
 * escaped database and table names. Each column query returns the same aliases: Tabela, Campo,
 * Filtrada, Tipo and Tamanho.
 */
using System;
using Zallavel.Software.ETL.EXT.Common.Extracao;

namespace Zallavel.Software.ETL.EXT.Common.Connectors.Database
{
    public static class ConnectorConsts
    {
        /// <summary>
        /// Lists the table names of database {0} through sp_tables, leaving out names starting with
        /// "sys" and tables owned by INFORMATION_SCHEMA or sys.
        /// </summary>
        private const string sqlListAllTables = "USE [{0}] SET NOCOUNT ON CREATE TABLE #T (TABLE_QUALIFIER sysname, TABLE_OWNER sysname, TABLE_NAME sysname, TABLE_TYPE varchar(32), REMARKS varchar(254) ) INSERT #T EXECUTE('EXEC sp_tables') SELECT TABLE_NAME AS Nome FROM #T WHERE LOWER(LEFT(TABLE_NAME, 3))<>'sys' AND (TABLE_OWNER NOT IN  ('INFORMATION_SCHEMA', 'sys'))DROP TABLE #T";

        /// <summary>
        /// The single placeholder {0} fills both the USE database and the table argument given to
        /// sp_columns.
        /// </summary>
        private const string sqlListAllTableColumns =
          @"
          USE [{0}] 
		  SET NOCOUNT ON 
		  CREATE TABLE #T 
		  ( 
		  	TABLE_QUALIFIER	sysname, 
		  	TABLE_OWNER	sysname, 
		  	TABLE_NAME	sysname, 
		  	COLUMN_NAME	sysname, 
		  	DATA_TYPE	smallint, 
		  	[TYPE_NAME]	varchar(20), 
		  	[PRECISION]	int, 
		  	LENGTH	int, 
		  	SCALE	smallint, 
		  	RADIX	smallint, 
		  	NULLABLE	smallint, 
		  	REMARKS	varchar(254), 
		  	COLUMN_DEF	nvarchar(4000), 
		  	SQL_DATA_TYPE	smallint, 
		 	SQL_DATETIME_SUB	smallint, 
		  	CHAR_OCTET_LENGTH	int, 
		  	ORDINAL_POSITION	int, 
		  	IS_NULLABLE	varchar(254), 
		 	SS_DATA_TYPE	tinyint 
		  )
		  INSERT #T EXECUTE('EXEC sp_columns [{0}]')
		  SELECT COLUMN_NAME AS Nome FROM #T 
		  DROP TABLE #T";

        /// <summary>
        /// {0} is the database inside USE brackets, and {1} is the table inside brackets within the
        /// quoted EXECUTE text, so it needs both kinds of escaping. Filtrada is always 0, and
        /// Tamanho comes from PRECISION.
        /// </summary>
        private const string sqlListAllTablesColumnsExt = @"
          USE [{0}] SET NOCOUNT ON CREATE TABLE #T (
          TABLE_QUALIFIER	sysname, 
          TABLE_OWNER sysname, 
          TABLE_NAME sysname, 
          COLUMN_NAME sysname, 
          DATA_TYPE smallint, 
          TYPE_NAME sysname, 
          [PRECISION] int, 
          LENGTH int, 
          SCALE smallint, 
          RADIX smallint, 
          NULLABLE smallint, 
          REMARKS varchar(254), 
          COLUMN_DEF nvarchar(4000), 
          SQL_DATA_TYPE smallint, 
          SQL_DATETIME_SUB smallint, 
          CHAR_OCTET_LENGTH int, 
          ORDINAL_POSITION int, 
          IS_NULLABLE varchar(254), 
          SS_DATA_TYPE tinyint 
          ) 
          INSERT #T EXECUTE('EXEC sp_columns @table_name = 
          [{1}]') SELECT TABLE_NAME AS Tabela, COLUMN_NAME AS Campo, 
		  0 AS Filtrada, TYPE_NAME AS Tipo, [PRECISION] AS Tamanho 
          FROM #T DROP TABLE #T";

        /// <summary>
        /// Returns tables, synonyms that point at tables, and views under owner {0}, each with the
        /// real owner and name behind it.
        /// </summary>
        private const string oracleListTablesViewsSynonyms = @"
          SELECT TABLE_NAME, OWNER REAL_OWNER, TABLE_NAME REAL_TABLE_NAME 
          FROM ALL_TABLES WHERE OWNER = '{0}' 
		  UNION 
		  SELECT S.SYNONYM_NAME TABLE_NAME, S.TABLE_OWNER REAL_OWNER, S.TABLE_NAME REAL_TABLE_NAME 
          FROM ALL_SYNONYMS S, ALL_TABLES T WHERE S.OWNER = '{0}' AND S.TABLE_OWNER = T.OWNER AND S.TABLE_NAME = T.TABLE_NAME 
		  UNION 
		  SELECT VIEW_NAME TABLE_NAME, OWNER REAL_OWNER, VIEW_NAME REAL_TABLE_NAME 
          FROM ALL_VIEWS WHERE OWNER = '{0}'";

        private const string oracleListTablesViewsSynonymsColumns = @"
          SELECT COLUMN_NAME, DATA_TYPE, DATA_LENGTH 
          FROM ALL_TAB_COLUMNS WHERE OWNER = '{0}' AND TABLE_NAME = '{1}'";

        /// <summary>
        /// {0} is the owner and {1} the table; both sit inside single quotes, and {1} is also
        /// echoed back as the Tabela column.
        /// </summary>
        private const string oracleListTablesViewsSynonymsColumnsExt = @"
          SELECT '{1}' AS Tabela, COLUMN_NAME AS Campo, 
          0 AS Filtrada, 
		  DATA_TYPE AS Tipo, DATA_LENGTH AS Tamanho 
          FROM ALL_TAB_COLUMNS WHERE OWNER = '{0}' AND TABLE_NAME = '{1}'";

        public const string DatabaseTypeSQLServer2000 = "SQL Server 2000";
        public const string DatabaseTypeSQLServer2005 = "SQL Server 2005";
        public const string DatabaseTypeOracle8i = "Oracle Até 8i";
        public const string DatabaseTypeOracle9i = "Oracle 9i ou mais recente";
        public const string DatabaseTypeOracleODBC = "ODBC";

        /// <summary>
        /// Repeats the five display names above, comma separated; a new type must be added here and
        /// in GetDatabaseType.
        /// </summary>
        public const string DatabaseTypes = "SQL Server 2000,SQL Server 2005,Oracle Até 8i,Oracle 9i ou mais recente,ODBC";

        /// <summary>
        /// Matches exactly and is case-sensitive. Both SQL Server names collapse to SQLServer and
        /// both Oracle names to Oracle. Null or any other text reaches default and throws.
        /// </summary>
        public static ETLDatabaseType GetDatabaseType(string strDatabaseType)
        {
            switch (strDatabaseType)
            {
                case DatabaseTypeSQLServer2000:
                case DatabaseTypeSQLServer2005:
                    return ETLDatabaseType.SQLServer;
                case DatabaseTypeOracle8i:
                case DatabaseTypeOracle9i:
                    return ETLDatabaseType.Oracle;
                case DatabaseTypeOracleODBC:
                    return ETLDatabaseType.ODBC;
                default:
                    throw new ETLException("Banco de dados não suportado");
            }
        }

        /// <summary>
        /// For Oracle, databaseName is used as the owner. ODBC and any other value throw.
        /// </summary>
        public static string GetSelectColumnsExt(ETLDatabaseType dbType, string databaseName, string tableName)
        {
            switch (dbType)
            {
                case ETLDatabaseType.SQLServer:
                    // Brackets are escaped before quotes because the table ends up as [name]
                    // inside a '...' string. For example, a]b' becomes a]]b and then a]]b''.
                    return String.Format(sqlListAllTablesColumnsExt, EscapeBracketName(databaseName), EscapeLiteral(EscapeBracketName(tableName)));
                case ETLDatabaseType.Oracle:
                    return String.Format(oracleListTablesViewsSynonymsColumnsExt, EscapeLiteral(databaseName), EscapeLiteral(tableName));
                default:
                    throw new ETLException(String.Format("{0} ainda não suportado", dbType));
            }
        }

        /// <summary>
        /// Doubles ']' so a name like x]y stays one identifier, [x]]y]. Null passes through, and
        /// String.Format renders it as empty.
        /// </summary>
        private static string EscapeBracketName(string name)
        {
            return name == null ? null : name.Replace("]", "]]");
        }

        /// <summary>
        /// Doubles each single quote so the value stays one literal, for example O'Hara becomes
        /// O''Hara.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
