using System;
using System.Collections.Generic;
using System.Drawing;

namespace Zallavel.Software.ETL.EXT.Common.CentralExtracao
{
    /// <summary>
    /// Situação de uma execução (EPP_STATUS), com os códigos do agendador: 0 agendada, 1 pendente,
    /// 2 em execução, 3 finalizada, 4 finalizada com erro, 5 removida, 6 sendo suspensa,
    /// 7 aguardando suspensão, 8 aguardando execução, 9 suspensa, 10 aguardando processamento.
    /// </summary>
    public enum StatusJob
    {
        /// <summary>
        /// These values are stored as integers in EPP_STATUS, so renumbering a member changes the
        /// meaning of rows already stored.
        /// </summary>
        Nova = 0,
        Pending = 1,
        EM_EXECUCAO = 2,
        Processada = 3,
        ProcessadaComEx = 4,
        Abortada = 5,
        Pausado = 6,
        AGUARDANDO_PROCEDENCIA = 7,
        AGUARDANDO_EXECUCAO = 8,
        SLEEP = 9,
        Disponivel_para_Execucao = 10,
        ProcessadaEx = 11,
        ProcessadaComAviso = 12,
        Aguardando_Liberacao_do_Destino = 13,
        Abortado_por_Instabilidade_na_Rede = 14,
        Abortado_por_Limite_de_Erros = 15
    }

    /// <summary>
    /// Sistema remoto (nível principal da grade da Central).
    /// </summary>
    public class SistemaRemoto
    {
        public SistemaRemoto()
        {
            // Initialized here so callers can add items without checking for null.
            Mapeamentos = new List<Mapeamentos>();
        }

        public string Id { get; set; }
        public string Nome { get; set; }
        public List<Mapeamentos> Mapeamentos { get; set; }
    }

    /// <summary>
    /// Mapeamento (extração) de um sistema remoto.
    /// </summary>
    public class Mapeamentos
    {
        public Mapeamentos()
        {
            // Initialized here so callers can add items without checking for null.
            Logs = new List<Logs>();
        }

        public string Id { get; set; }
        public string Codigo { get; set; }
        public string Id_Tipo { get; set; }
        public string Nome_Tipo { get; set; }
        public Bitmap Image_Tipo { get; set; }
        public Bitmap Image { get; set; }
        public string Conexao { get; set; }
        public string IntId { get; set; }
        public List<Logs> Logs { get; set; }
    }

    /// <summary>
    /// Execução de um mapeamento.
    /// </summary>
    public class Logs
    {
        public string Id { get; set; }
        public string TaskId { get; set; }
        public string Log { get; set; }
        public Bitmap LogImage { get; set; }
        public DateTime DtExecucao { get; set; }
        /// <summary>
        /// The counts are strings here, although the EPP_REGISTROS_* columns are long, so they must
        /// be converted when this object is filled.
        /// </summary>
        public string RegistrosEncontrados { get; set; }
        public string RegistrosProcessados { get; set; }
        public StatusJob Status { get; set; }
        public int ViewDetail { get; set; }
    }
}

namespace Zallavel.Software.ETL.EXT.Common.CentralExtracao.Agendamento
{
    public enum FrequenciaAgendamento
    {
        /// <summary>
        /// Values are implicit (UmaUnicaVez = 0 through TodaMes = 4), so inserting or reordering
        /// members changes their numbers.
        /// </summary>
        UmaUnicaVez,
        TodaHora,
        TodoDia,
        TodaSemana,
        TodaMes
    }
}

namespace Zallavel.Software.ETL.EXT.Common.CentralExtracao.Agendamento.Extracao
{
    /// <summary>
    /// An empty class whose only role is to declare this namespace in the assembly, so using
    /// directives that name it compile.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}
