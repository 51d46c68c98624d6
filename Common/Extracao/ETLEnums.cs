namespace Zallavel.Software.ETL.EXT.Common.Extracao
{
    /// <summary>
    /// Tipos de banco de dados dos arquivos de conexão (o nome é lido do arquivo com Enum.Parse).
    /// </summary>
    public enum ETLDatabaseType
    {
        /// <summary>
        /// Connection files store these names and are read with Enum.Parse, so renaming a member
        /// breaks existing files.
        /// </summary>
        SQLServer,
        Oracle,
        MySql,
        Teradata,
        ODBC,
        SQLite
    }

    public enum ETLLogLevel
    {
        Normal,
        Debug
    }

    public enum ConnectorPosition
    {
        Source,
        Target
    }
}
