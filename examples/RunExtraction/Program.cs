// Exemplo: a parte do motor de extração (ExtracaoServerJob, servidor não reconstruído) que aciona o
// ETLDatabaseConnector: copia as linhas de uma tabela, de um join ou de uma consulta SQL, com filtros,
// para uma tabela de destino; com controle de lote, só o lote marcado, e remove da origem o que copiou.
//
//   mono RunExtraction.exe <pasta de conexões> <conexão origem> <tabela | t1,t2 | SELECT ...> <conexão destino> <tabela destino>
//       [--join TabelaPK.CampoPK=TabelaFK.CampoFK] [--filter "CAMPO OPERADOR VALOR"] [--update]
//       [--lote CAMPO_LOTE[,CAMPO_CONTROLE]] [--remove]
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Zallavel.Software.ETL.EXT.Common.Connectors.Database;
using Zallavel.Software.ETL.EXT.Common.Extracao;
using Zallavel.Software.Framework.BaseClasses;

namespace Zallavel.Software.ETL.EXT.Examples
{
    /// <summary>
    /// Main turns the command line into an in-memory ExtracaoDataSet with one extraction, one stage
    /// and two data-source rows, then hands the source and target rows to Copy.
    /// </summary>
    public static class RunExtraction
    {
        public static int Main(string[] args)
        {
            // Five positional arguments are required, and anything after index 4 is read as an
            // option; with fewer, the usage is printed and exit code 2 is returned.
            if (args.Length < 5)
            {
                Console.Error.WriteLine("uso: RunExtraction <pasta de conexões> <conexão origem> <tabela|t1,t2|SELECT ...> <conexão destino> <tabela destino> [--join PK.campo=FK.campo] [--filter \"CAMPO OP VALOR\"] [--update] [--lote CAMPO_LOTE[,CAMPO_CONTROLE]] [--remove]");
                return 2;
            }
            EnvironmentInformation.ConnectionsFolder = args[0];

            ExtracaoDataSet definition = new ExtracaoDataSet();
            // Each later row reads the Id of the row before it (the stage from the extraction, the
            // data sources from the stage), so the rows are created in this order.
            DataRow extraction = definition.Tables["Extracao"].Rows.Add();
            DataRow stage = definition.Tables["Tabela"].Rows.Add(null, "Cópia", extraction["Id"]);
            DataRow source = AddDataSource(definition, stage, true, args[1], args[2]);
            DataRow target = AddDataSource(definition, stage, false, args[3], args[4]);

            JobParams jobParams = new JobParams();
            jobParams.AddJobParam(new JobParam { Name = "ConnectionSource", Value = args[1] });
            jobParams.AddJobParam(new JobParam { Name = "ConnectionDest", Value = args[3] });
            ParameterList filters = new ParameterList();
            // Options that take a value consume the next argument through ++i, so a trailing
            // option with no value throws IndexOutOfRangeException, and unknown words are ignored.
            // Repeated --filter and --join options accumulate, while a repeated --lote overwrites
            // the earlier one.
            for (int i = 5; i < args.Length; i++)
            {
                if (args[i] == "--update")
                    jobParams.AddJobParam(new JobParam { Name = "UpdateExistingRecords", Value = true });
                else if (args[i] == "--join")
                {
                    string[] sides = args[++i].Split('=');
                    // Example: "Pedido.Id=Item.PedidoId" adds an Inner Join row for Pedido/Id and
                    // Item/PedidoId, tied to the source row. Any text after a second '=' is
                    // dropped.
                    definition.Join.Rows.Add(null, 0, "Inner Join", Table(sides[0]), Field(sides[0]), Table(sides[1]), Field(sides[1]), source["Id"]);
                }
                else if (args[i] == "--filter")
                    AddFilter(filters, args[++i]);
                else if (args[i] == "--lote")
                    SetBatchControl((ExtracaoDataSet.FonteDeDadosRow)source, args[++i].Split(','));
                else if (args[i] == "--remove")
                    jobParams.AddJobParam(new JobParam { Name = "RemoveSourceData", Value = true });
            }

            long copied = Copy(source, target, jobParams, filters, Console.WriteLine);
            Console.WriteLine("Registros gravados no destino: {0}", copied);
            return 0;
        }

        /// <summary>
        /// Ciclo do motor: Setup, marcação de lote, contagem, leitura (só o lote, com controle de lote), mapeamento por nome
        /// de campo, gravação, marcação dos processados, remoção dos dados da origem (RemoveSourceData), fechamento.
        /// </summary>
        public static long Copy(DataRow source, DataRow target, JobParams jobParams, ParameterList filters, Action<string> log)
        {
            IETLConnector origin = new ETLDatabaseConnector { DataAccess = new ETLServerDataAccess(), Name = "Origem" };
            IETLConnector destination = new ETLDatabaseConnector { DataAccess = new ETLServerDataAccess(), Name = "Destino" };
            // Adapts the connectors' log callback to Action<string>. The message goes through
            // string.Format only when arguments come with it, so text with braces and no arguments
            // is logged as it is.
            LogMethodHandler logMethod = (message, args) => log(args.Length > 0 ? string.Format(message, args) : message);
            origin.LogMethod += logMethod;
            destination.LogMethod += logMethod;

            origin.Setup(source, true, jobParams);
            // With batch control on, an And condition requiring BD_GUIDField to equal the literal
            // "<<GUID>>" joins the --filter conditions in the same list. This happens before the
            // list is handed to the origin.
            if (ETLDataUtils.GetBooleanValue(source["BD_ControleLote"]))
                filters.AddParameter(source["BD_GUIDField"].ToString(), Operator.Equal, "<<GUID>>", Condition.And);
            origin.Filters = filters;
            destination.Setup(target, false, jobParams);

            origin.doBeforeExtraction(null);
            bool onlyHeader;
            // The count is only logged and does not limit the read below.
            log(string.Format("Registros na origem: {0}", origin.TotalRegistrosOrigem(out onlyHeader)));

            // The columns of this table decide which source fields are copied. Every row read is
            // buffered here and written by a single SaveData call, so the returned count is of
            // rows read, taken before SaveData.
            DataTable rows = destination.GetDestinationStructure(string.Empty, true);
            using (DbDataReader reader = origin.ReadData())
            {
                if (reader == null)
                    throw new ETLException("Não foi possível ler a origem");
                while (reader.Read())
                {
                    DataRow row = rows.NewRow();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        string field = reader.GetName(i);
                        // Fields are matched by name only, and DataColumnCollection.Contains
                        // ignores case. Example: source ID, NOME, EXTRA into destination Id, Nome,
                        // Ativo copies Id and Nome, drops EXTRA and leaves Ativo at the new row's
                        // default.
                        if (rows.Columns.Contains(field))
                            row[field] = reader.GetValue(i);
                    }
                    rows.Rows.Add(row);
                }
            }
            long count = rows.Rows.Count;
            destination.SaveData(rows);
            origin.doAfterStep(null);
            // The null check covers a run without --remove. Removal runs only after SaveData and
            // doAfterStep have returned.
            JobParam removeSourceData = jobParams.FindParam("RemoveSourceData");
            if (removeSourceData != null && Convert.ToBoolean(removeSourceData.Value))
                origin.RemoveData();
            origin.Close();
            destination.Close();
            return count;
        }

        static DataRow AddDataSource(ExtracaoDataSet definition, DataRow stage, bool isOrigin, string connection, string table)
        {
            ExtracaoDataSet.FonteDeDadosRow row = (ExtracaoDataSet.FonteDeDadosRow)definition.FonteDeDados.NewRow();
            row.OrigemDestino = isOrigin;
            row.TipoFonteDeDados = typeof(ETLDatabaseConnector).AssemblyQualifiedName;
            row.BD_ConnectionFile = connection;
            row.BD_Tabela = table;
            row["tabelaFonteDeDadosIdFK"] = stage["Id"];
            definition.FonteDeDados.Rows.Add(row);
            return row;
        }

        /// <summary>
        /// Controle de lote da origem, como o painel do conector o grava: campo do lote e, se informado, campo de controle
        /// (registros processados).
        /// </summary>
        static void SetBatchControl(ExtracaoDataSet.FonteDeDadosRow source, string[] fields)
        {
            source.BD_ControleLote = true;
            source.BD_GUIDField = fields[0].Trim();
            // Example: "LOTE, PROC" makes LOTE the batch field and PROC the control field, with
            // BD_ControleRegsMortos true. "LOTE" alone leaves that flag false and the control
            // field untouched.
            source.BD_ControleRegsMortos = fields.Length > 1;
            if (fields.Length > 1)
                source.BD_ControlField = fields[1].Trim();
        }

        static string Table(string qualifiedField)
        {
            // Splits at the last dot, so "dbo.Pedido.Id" gives table "dbo.Pedido" and field "Id".
            // A value with no dot makes Substring throw ArgumentOutOfRangeException here.
            return qualifiedField.Substring(0, qualifiedField.LastIndexOf('.')).Trim();
        }

        static string Field(string qualifiedField)
        {
            return qualifiedField.Substring(qualifiedField.LastIndexOf('.') + 1).Trim();
        }

        /// <summary>
        /// "CAMPO OPERADOR VALOR" (= &lt;&gt; &lt; &lt;= &gt; &gt;= LIKE IN); IN recebe valores separados por vírgula.
        /// </summary>
        static void AddFilter(ParameterList filters, string filter)
        {
            // The split yields at most three parts, so the value may hold spaces: "NOME LIKE Ana
            // Maria%" gives NOME, LIKE and "Ana Maria%". The operator must be set off by spaces,
            // because "A=1" yields one part and parts[1] throws.
            string[] parts = filter.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            // Operator words match regardless of case ("like", "In"). An operator missing from
            // this table throws KeyNotFoundException at the lookup below.
            Dictionary<string, Operator> operators = new Dictionary<string, Operator>(StringComparer.OrdinalIgnoreCase)
            {
                { "=", Operator.Equal }, { "<>", Operator.Different }, { "<", Operator.LessThan }, { "<=", Operator.LessThanEqual },
                { ">", Operator.GreaterThan }, { ">=", Operator.GreaterThanEqual }, { "LIKE", Operator.Like }, { "IN", Operator.In }
            };
            Operator operation = operators[parts[1]];
            if (operation == Operator.In)
            {
                // Example: "UF IN SP, RJ" adds two parameters, UF In "SP" and UF In "RJ", each
                // joined with And, and the values stay strings.
                foreach (string value in parts[2].Split(','))
                    filters.AddParameter(parts[0], operation, value.Trim(), Condition.And);
            }
            else
                filters.AddParameter(parts[0], operation, parts[2], Condition.And);
        }
    }
}
