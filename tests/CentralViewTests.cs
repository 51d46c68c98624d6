/*
 * Tests of how the Central lists the seeded data. They cover the first load, the day period and
 * runs of another server, manual and automatic refresh, expanding and grouping the systems, the
 * name and running filters, and which run actions the focused run enables. Each test opens the
 * view, changes the control database or a control, and reads the bound SistemaRemoto list or the
 * control state.
 */
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using Zallavel.Software.ETL.EXT.Common.CentralExtracao;
using Zallavel.Software.Framework.Windows.Classes.Components;

namespace Zallavel.ETL.Tests
{
    /// <summary>
    /// Abrir a Central, atualizar a lista, atualização automática, agrupar/expandir e filtros.
    /// </summary>
    public class CentralViewTests : CentralTest
    {
        [Fact]
        public void OpeningShowsTheParametersRemoteSystemsAndRunsOfTheControlDatabase()
        {
            Open();

            // NOTAS belongs to S2, so S1 lists only CLIENTES and PEDIDOS. Runs come newest first,
            // E2 before E1.
            Assert.Equal(new[] { "ERP Matriz", "Filial Norte" }, Systems.Select(s => s.Nome));
            Assert.Equal(new[] { "CLIENTES", "PEDIDOS" }, Systems[0].Mapeamentos.Select(m => m.Codigo));
            Assert.Equal(new[] { StatusJob.EM_EXECUCAO, StatusJob.Processada }, Systems[0].Mapeamentos[0].Logs.Select(l => l.Status).ToArray());
            Assert.Equal(10m, System.Convert.ToDecimal(Designer<BarEditItem>("barNumDias").EditValue));
        }

        [Fact]
        public void TheTreeKeepsRunsOfTheConfiguredDaysAndMarksRunsOfAnotherServer()
        {
            Open();

            // E4 is 40 days old, beyond the default ten days, so PEDIDOS has no runs. E3's owner
            // differs from Host, so its log starts with the other-server text and the user who ran
            // it.
            Mapeamentos pedidos = Systems[0].Mapeamentos[1];
            Logs notas = Systems[1].Mapeamentos.Single().Logs.Single();
            Assert.Empty(pedidos.Logs);
            Assert.StartsWith("Tarefa criada em outro Servidor: Executada por: 'bia' - Finalizada com Erro", notas.Log);
            Assert.Equal(new[] { "5", "1" }, new[] { notas.RegistrosEncontrados, notas.RegistrosProcessados });
        }

        [Fact]
        public void RefreshShowsTheRunsAddedToTheControlDatabase()
        {
            Open();
            // E5 is today's run on P2 (PEDIDOS), which the refresh must add with its record
            // counts.
            Control(string.Format(@"INSERT INTO ETL_PAINEL_PROCESSO (EPP_ID, ESP_ID, USR_ID, EPP_DATA_PROCESSAMENTO, EPP_STATUS, EPP_LOG_RESUMO, TASK_ID, TASK_OWNER,
                EPP_REGISTROS_ENCONTRADOS, EPP_REGISTROS_PROCESSADOS) VALUES ('E5', 'P2', 'ana', datetime('now', 'localtime'), 2, 'Tarefa em Execução', 'T5', '{0}', 7, 3)", Host));

            Click("btnAtualizar");

            Logs run = Systems[0].Mapeamentos[1].Logs.Single();
            Assert.Equal(new[] { "7", "3" }, new[] { run.RegistrosEncontrados, run.RegistrosProcessados });

            // tarefas que ainda não têm resumo: a primeira de um mapeamento, a seguinte de outro e a de um mapeamento do mesmo tipo de conexão
            Control(@"INSERT INTO ETL_MAPEAMENTO (ETM_ID, ETM_CODIGO, ETC_ID) VALUES ('M5', 'VENDAS', 'DB');
                INSERT INTO ETL_REM_SYS_PARAM (ESP_ID, ERS_ID, ETM_ID) VALUES ('P5', 'S1', 'M5');
                INSERT INTO ETL_PAINEL_PROCESSO (EPP_ID, ESP_ID, USR_ID, EPP_DATA_PROCESSAMENTO, EPP_STATUS, TASK_ID) VALUES
                    ('E6', 'P1', 'ana', NULL, 0, 'T6'), ('E7', 'P3', 'bia', datetime('now', 'localtime'), 0, 'T7'), ('E8', 'P5', 'ana', NULL, 0, 'T8')");

            Click("btnAtualizar");

            // After the second refresh, E6 is not listed under CLIENTES, the new mapping VENDAS is
            // listed third with E8 alone, and E7 comes before E3 under NOTAS.
            Assert.Equal(new[] { "E2", "E1" }, Systems[0].Mapeamentos[0].Logs.Select(l => l.Id));
            Assert.Equal("E8", Systems[0].Mapeamentos[2].Logs.Single().Id);
            Assert.Equal(new[] { "E7", "E3" }, Systems[1].Mapeamentos[0].Logs.Select(l => l.Id));
        }

        [Fact]
        public void SwitchingTheAutomaticRefreshBackOnReloadsTheList()
        {
            Open();
            // The first click switches automatic refresh off, and E2 is deleted while it is off.
            // Switching it back on must reload the list without E2.
            Click("btnAtualizaAuto");
            Control("DELETE FROM ETL_PAINEL_PROCESSO WHERE EPP_ID = 'E2'");

            Click("btnAtualizaAuto");

            Assert.Equal(new[] { "E1" }, Systems[0].Mapeamentos[0].Logs.Select(l => l.Id));
        }

        [Fact]
        public void ExpandAndGroupOpenAndCloseEveryRemoteSystem()
        {
            Open();
            GridView main = Designer<pwXGridView>("grvMain");

            // Expanding opens the detail of every system, so row 1 has a detail view, and the
            // caption then offers the opposite action.
            Click("btnAgruparExpandir");
            Assert.Equal("Agrupar", Designer<BarButtonItem>("btnAgruparExpandir").Caption);
            Assert.NotNull(main.GetDetailView(1, 0));

            Click("btnAgruparExpandir");
            Assert.Null(main.GetDetailView(1, 0));
        }

        [Fact]
        public void FiltersByRemoteSystemProcessedAndRunningRuns()
        {
            Open();
            // Typing narrows the grid rows at once. The filter button then applies the same text
            // to the reload, so the data source keeps only Filial Norte.
            Designer<pwLabelEdit>("lbeSistemaRemoto").ControlText = "Norte";
            Assert.Equal(1, Designer<pwXGridView>("grvMain").RowCount);

            Designer<pwButton>("btnFiltPorSistema").PerformClick();
            Click("btnAtualizar");
            Assert.Equal(new[] { "Filial Norte" }, Systems.Select(s => s.Nome));

            // The second click and the emptied text leave only the running-runs filter, so across
            // all systems only E2 (status 2) is listed.
            Designer<pwButton>("btnFiltPorSistema").PerformClick();
            Designer<pwLabelEdit>("lbeSistemaRemoto").ControlText = string.Empty;
            Designer<pwButton>("btnFiltEmExec").PerformClick();
            Click("btnAtualizar");
            Assert.Equal(new[] { "E2" }, Systems.SelectMany(s => s.Mapeamentos).SelectMany(m => m.Logs).Select(l => l.Id));
        }

        [Fact]
        public void TheFocusedRunDecidesWhichActionsAreAllowed()
        {
            Open();
            GridView runs = Expand(Expand(Designer<pwXGridView>("grvMain"), 0), 0);

            // Row 0 is E2, which is running: it can be suspended but not removed. Row 1 is E1,
            // which is finished: it can be reprocessed and removed but not suspended.
            ClickCell(runs, 0);
            Assert.True(Designer<BarItem>("btnProcessoSuspender").Enabled);
            Assert.False(Designer<BarItem>("btnProcessoRemover").Enabled);

            ClickCell(runs, 1);
            Assert.False(Designer<BarItem>("btnProcessoSuspender").Enabled);
            Assert.True(Designer<BarItem>("btnProcessoReprocessar").Enabled && Designer<BarItem>("btnProcessoRemover").Enabled);
        }
    }
}
