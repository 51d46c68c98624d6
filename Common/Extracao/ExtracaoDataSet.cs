/*
 * Builds the extraction definition as a DataSet in which every table gets an auto-increment
 * integer Id key. Tables are linked by nested relations, so the XML places each child row under
 * its parent. The constructor creates each table through AddTable and then links it with AddChild,
 * always parent before child. FonteDeDados and Join are typed tables whose rows expose named
 * properties. TableFields is a typed table kept outside the set. The serialization constructor
 * rebuilds this schema before loading the saved DiffGram, which needs the schema to be in place
 * already.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Runtime.Serialization;

namespace Zallavel.Software.ETL.EXT.Common.Extracao
{
    /// <summary>
    /// Definição de uma extração: Extracao → Tabela (etapa) → FonteDeDados (origem e destino) → Join / PK,
    /// Tabela → Mapeamento / Transformação / Filtragem; TableFields é a lista de campos devolvida às telas.
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    public class ExtracaoDataSet : DataSet
    {
        public ExtracaoDataSet()
        {
            DataSetName = "ExtracaoDataSet";

            // Extracao has only its Id column; Tabela adds Nome and is linked under Extracao.
            DataTable extracao = AddTable(new DataTable("Extracao"));
            DataTable tabela = AddTable(new DataTable("Tabela"), "Nome");
            AddChild(extracao, tabela, "ExtracaoTabela");
            // Typed tables also go through AddTable, which makes their own Id column the key. The
            // cast back is needed because AddTable returns DataTable.
            FonteDeDados = (FonteDeDadosDataTable)AddTable(new FonteDeDadosDataTable());
            AddChild(tabela, FonteDeDados, "TabelaFonteDeDados");
            Join = (JoinDataTable)AddTable(new JoinDataTable());
            AddChild(FonteDeDados, Join, "FonteDeDadosJoin");
            // PK rows hang under FonteDeDados and Mapeamento rows hang under Tabela; each table is
            // created and linked in one expression.
            AddChild(FonteDeDados, AddTable(new DataTable("PK"), "TabelaPK", "CampoPK"), "FonteDeDadosPK");
            AddChild(tabela, AddTable(new DataTable("Mapeamento"), "TabelaEntrada", "CampoEntrada"), "TabelaMapeamento");
            DataTable transformacao = AddTable(new DataTable("Transformação"), "Nome", "Fórmula");
            // New transformation rows get false here.
            transformacao.Columns.Add("formulaMapeamento", typeof(bool)).DefaultValue = false;
            AddChild(tabela, transformacao, "TabelaTransformação");
            DataTable filtragem = AddTable(new DataTable("Filtragem"), "TabelaEntrada", "CampoEntrada", "DefaultValue", "DefaultOperator", "DefaultCondition");
            // New filter rows get true here, unlike formulaMapeamento above.
            filtragem.Columns.Add("SourceFilter", typeof(bool)).DefaultValue = true;
            AddChild(tabela, filtragem, "TabelaFiltragem");
        }

        /// <summary>
        /// Desserialização: as tabelas do construtor padrão com as linhas do DiffGram serializado.
        /// </summary>
        protected ExtracaoDataSet(SerializationInfo info, StreamingContext context)
            : this()
        {
            // this() runs first, so the tables and relations exist before ReadXml fills them. The
            // DiffGram restores each row's original and current values and its row state.
            ReadXml(new StringReader(info.GetString("XmlDiffGram")), XmlReadMode.DiffGram);
        }

        /// <summary>
        /// Set once in the constructor to the instance held in Tables, which gives typed access to
        /// it.
        /// </summary>
        public FonteDeDadosDataTable FonteDeDados { get; private set; }

        public JoinDataTable Join { get; private set; }

        #region Montagem das tabelas

        DataTable AddTable(DataTable table, params string[] textColumns)
        {
            // Reuses an Id column that a typed table already declares; otherwise adds a new one.
            DataColumn id = table.Columns.Contains("Id") ? table.Columns["Id"] : table.Columns.Add("Id", typeof(int));
            // Seed 0 with the default step of 1, so each table numbers its rows 0, 1, 2 and so on.
            // The primary key rejects a duplicate Id, for example when loaded data repeats one.
            id.AutoIncrement = true;
            id.AutoIncrementSeed = 0;
            table.PrimaryKey = new DataColumn[] { id };
            // The extra columns are all strings and come after Id.
            foreach (string column in textColumns)
                table.Columns.Add(column, typeof(string));
            // The table joins the set before any relation uses it, because a relation needs both
            // tables in the same DataSet.
            Tables.Add(table);
            return table;
        }

        /// <summary>
        /// Relação aninhada; a chave estrangeira do filho é "&lt;relação&gt;IdFK" (ex.: tabelaFonteDeDadosIdFK), visível nas grades
        /// ligadas à tabela (DatabaseCreateView oculta a coluna fonteDeDadosJoinIdFK da sua).
        /// </summary>
        void AddChild(DataTable parent, DataTable child, string relationName)
        {
            // Only the first letter is lowercased: "ExtracaoTabela" gives "extracaoTabelaIdFK",
            // and "TabelaTransformação" gives "tabelaTransformaçãoIdFK".
            string foreignKey = char.ToLower(relationName[0]) + relationName.Substring(1) + "IdFK";
            DataColumn column = child.Columns.Contains(foreignKey) ? child.Columns[foreignKey] : child.Columns.Add(foreignKey, typeof(int));
            // This overload also creates a foreign key constraint, so a non-null value in the
            // child column must match an existing parent Id.
            DataRelation relation = Relations.Add(relationName, parent.Columns["Id"], column);
            // Nesting makes WriteXml put child rows inside their parent row's element instead of
            // at the top level.
            relation.Nested = true;
        }

        #endregion

        #region FonteDeDados

        public class FonteDeDadosDataTable : DataTable
        {
            public FonteDeDadosDataTable()
                : base("FonteDeDados")
            {
                // Id and SelfID are declared here, but AddTable later turns Id into the
                // auto-increment key.
                Columns.Add("Id", typeof(int));
                Columns.Add("SelfID", typeof(int));
                // New rows default to true here and to false on the three flag columns below.
                Columns.Add("OrigemDestino", typeof(bool)).DefaultValue = true;
                foreach (string column in new[] { "TipoFonteDeDados", "BD_Tipo", "BD_Servidor", "BD_BancoDeDados", "BD_Usuário", "BD_Senha",
                    "BD_ConnectionFile", "BD_Tabela", "BD_GUIDField", "BD_ControlField" })
                    Columns.Add(column, typeof(string));
                foreach (string column in new[] { "BD_Distinct", "BD_ControleLote", "BD_ControleRegsMortos" })
                    Columns.Add(column, typeof(bool)).DefaultValue = false;
            }

            public DataColumn BD_TabelaColumn
            {
                get { return Columns["BD_Tabela"]; }
            }

            /// <summary>
            /// Together with NewRowFromBuilder, this makes every row of this table a
            /// FonteDeDadosRow, so casting its rows to that type works.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(FonteDeDadosRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FonteDeDadosRow(builder);
            }
        }

        public class FonteDeDadosRow : DataRow
        {
            internal FonteDeDadosRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary>
            /// A direct cast, so reading a DBNull Id throws. In this set the auto-increment fills
            /// Id for new rows.
            /// </summary>
            public int Id { get { return (int)this["Id"]; } set { this["Id"] = value; } }
            /// <summary>
            /// Convert.ToInt32 accepts any stored numeric type, but still throws on DBNull.
            /// </summary>
            public int SelfID { get { return Convert.ToInt32(this["SelfID"]); } set { this["SelfID"] = value; } }
            public bool OrigemDestino { get { return Flag("OrigemDestino"); } set { this["OrigemDestino"] = value; } }
            /// <summary>
            /// String getters go through Text and return null for DBNull; bool getters go through
            /// Flag and return false.
            /// </summary>
            public string TipoFonteDeDados { get { return Text("TipoFonteDeDados"); } set { this["TipoFonteDeDados"] = value; } }
            public string BD_Tipo { get { return Text("BD_Tipo"); } set { this["BD_Tipo"] = value; } }
            public string BD_Servidor { get { return Text("BD_Servidor"); } set { this["BD_Servidor"] = value; } }
            public string BD_BancoDeDados { get { return Text("BD_BancoDeDados"); } set { this["BD_BancoDeDados"] = value; } }
            public string BD_Usuário { get { return Text("BD_Usuário"); } set { this["BD_Usuário"] = value; } }
            public string BD_Senha { get { return Text("BD_Senha"); } set { this["BD_Senha"] = value; } }
            public string BD_ConnectionFile { get { return Text("BD_ConnectionFile"); } set { this["BD_ConnectionFile"] = value; } }
            public string BD_Tabela { get { return Text("BD_Tabela"); } set { this["BD_Tabela"] = value; } }
            public string BD_GUIDField { get { return Text("BD_GUIDField"); } set { this["BD_GUIDField"] = value; } }
            public string BD_ControlField { get { return Text("BD_ControlField"); } set { this["BD_ControlField"] = value; } }
            public bool BD_Distinct { get { return Flag("BD_Distinct"); } set { this["BD_Distinct"] = value; } }
            public bool BD_ControleLote { get { return Flag("BD_ControleLote"); } set { this["BD_ControleLote"] = value; } }
            public bool BD_ControleRegsMortos { get { return Flag("BD_ControleRegsMortos"); } set { this["BD_ControleRegsMortos"] = value; } }

            public bool IsBD_TipoNull() { return IsNull("BD_Tipo"); }
            public bool IsBD_TabelaNull() { return IsNull("BD_Tabela"); }
            public bool IsBD_ConnectionFileNull() { return IsNull("BD_ConnectionFile"); }
            /// <summary>
            /// These setters write DBNull.Value, which the getters then read back as null.
            /// </summary>
            public void SetBD_TipoNull() { this["BD_Tipo"] = DBNull.Value; }
            public void SetBD_ServidorNull() { this["BD_Servidor"] = DBNull.Value; }
            public void SetBD_BancoDeDadosNull() { this["BD_BancoDeDados"] = DBNull.Value; }
            public void SetBD_UsuárioNull() { this["BD_Usuário"] = DBNull.Value; }
            public void SetBD_SenhaNull() { this["BD_Senha"] = DBNull.Value; }
            public void SetBD_ConnectionFileNull() { this["BD_ConnectionFile"] = DBNull.Value; }
            public void SetBD_TabelaNull() { this["BD_Tabela"] = DBNull.Value; }
            public void SetBD_GUIDFieldNull() { this["BD_GUIDField"] = DBNull.Value; }
            public void SetBD_ControlFieldNull() { this["BD_ControlField"] = DBNull.Value; }

            public JoinRow[] GetJoinRows()
            {
                // The cast holds because JoinDataTable overrides GetRowType, so GetChildRows
                // builds a JoinRow array. The children come only through FonteDeDadosJoin, so the
                // row must belong to an ExtracaoDataSet.
                return (JoinRow[])GetChildRows("FonteDeDadosJoin");
            }

            string Text(string column)
            {
                return IsNull(column) ? null : (string)this[column];
            }

            bool Flag(string column)
            {
                // DBNull counts as false; only a stored true returns true.
                return !IsNull(column) && (bool)this[column];
            }
        }

        #endregion

        #region Join

        public class JoinDataTable : DataTable
        {
            public JoinDataTable()
                : base("Join")
            {
                // AddTable later makes Id the key, and AddChild adds the column that points to the
                // parent FonteDeDados row.
                Columns.Add("Id", typeof(int));
                Columns.Add("SelfID", typeof(int));
                foreach (string column in new[] { "Tipo", "TabelaPK", "CampoPK", "TabelaFK", "CampoFK" })
                    Columns.Add(column, typeof(string));
            }

            protected override Type GetRowType()
            {
                return typeof(JoinRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new JoinRow(builder);
            }
        }

        public class JoinRow : DataRow
        {
            internal JoinRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary>
            /// "as string" turns DBNull into null instead of throwing.
            /// </summary>
            public string Tipo { get { return this["Tipo"] as string; } set { this["Tipo"] = value; } }
            public string TabelaPK { get { return this["TabelaPK"] as string; } set { this["TabelaPK"] = value; } }
            public string CampoPK { get { return this["CampoPK"] as string; } set { this["CampoPK"] = value; } }
            public string TabelaFK { get { return this["TabelaFK"] as string; } set { this["TabelaFK"] = value; } }
            public string CampoFK { get { return this["CampoFK"] as string; } set { this["CampoFK"] = value; } }

            public bool IsTabelaPKNull() { return IsNull("TabelaPK"); }
        }

        #endregion

        #region TableFields

        /// <summary>
        /// This table is never added to the set; it is used on its own, and
        /// ETLBaseConnectorParams.GetFieldsList returns an empty one.
        /// </summary>
        public class TableFieldsDataTable : DataTable
        {
            public TableFieldsDataTable()
                : base("TableFields")
            {
                Columns.Add("Tabela", typeof(string));
                Columns.Add("Campo", typeof(string));
                // Filtrada defaults to false, while Tamanho has no default and stays DBNull until
                // it is set.
                Columns.Add("Filtrada", typeof(bool)).DefaultValue = false;
                Columns.Add("Tipo", typeof(string));
                Columns.Add("Tamanho", typeof(int));
            }

            public TableFieldsRow NewTableFieldsRow()
            {
                // The cast works because NewRowFromBuilder creates a TableFieldsRow. The row stays
                // detached until it is added to Rows.
                return (TableFieldsRow)NewRow();
            }

            protected override Type GetRowType()
            {
                return typeof(TableFieldsRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new TableFieldsRow(builder);
            }
        }

        public class TableFieldsRow : DataRow
        {
            internal TableFieldsRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public string Tabela { get { return this["Tabela"] as string; } set { this["Tabela"] = value; } }
            public string Campo { get { return this["Campo"] as string; } set { this["Campo"] = value; } }
            public bool Filtrada { get { return (bool)this["Filtrada"]; } set { this["Filtrada"] = value; } }
            public string Tipo { get { return this["Tipo"] as string; } set { this["Tipo"] = value; } }
            /// <summary>
            /// Both this getter and Filtrada's use direct casts. Filtrada always has its default,
            /// but reading Tamanho before it is set throws InvalidCastException on DBNull.
            /// </summary>
            public int Tamanho { get { return (int)this["Tamanho"]; } set { this["Tamanho"] = value; } }
        }

        #endregion
    }
}
