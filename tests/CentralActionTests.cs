/*
 * Tests of the extraction Central view, each driving it through its designer controls the way a
 * user would. Each test opens the view over the rows the constructor seeds, then clicks buttons,
 * grid cells or the remote-system combo. It checks the view's model (Systems), the last message
 * shown (LastMessage) and the rows left in tables such as ETL_PAINEL_PROCESSO and PWF_SCHEDULER.
 * The helpers at the end build mapping datasets, walk the master-detail grid down to a mapping's
 * runs, press ribbon buttons and read a scheduled task's job parameters back from
 * PWF_SCHEDULER_PARAMS.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using Zallavel.Software.ETL.EXT.Common.CentralExtracao;
using Zallavel.Software.ETL.EXT.Common.Extracao;
using Zallavel.Software.ETL.EXT.Servers;
using Zallavel.Software.ETL.EXT.Windows.CentralExtracao;
using Zallavel.Software.ETL.EXT.Windows.CentralExtracao.UserControl;
using Zallavel.Software.Framework.BaseClasses;
using Zallavel.Software.Framework.Windows.Classes.Components;

namespace Zallavel.ETL.Tests
{
    /// <summary>
    /// Ações da Central: cadastro do sistema remoto pelo combo, agendamento de uma extração, suspensão, reprocessamento e
    /// remoção de uma tarefa; depois, as regras em que se apoiam (filtros da tarefa, confirmações, validações, desfazer).
    /// </summary>
    public class CentralActionTests : CentralTest
    {
        public CentralActionTests()
        {
            // Both seeded extraction parameters, P2 and P3, carry these job parameters: connection
            // names "origem" and "destino", plus a stage-0 source filter CLIENTE.UF = RJ. That
            // filter is meant to win over the SP default that the mapping defines for the same
            // field.
            ETLParams parameters = new ETLParams();
            parameters.JobParameters.Add(new JobParams { new JobParam { Name = "ConnectionSource", Value = "origem" }, new JobParam { Name = "ConnectionDest", Value = "destino" } });
            parameters.DatabaseFiltersSource.Add(0, new ParameterList());
            parameters.DatabaseFiltersSource[0].AddParameter("CLIENTE.UF", Operator.Equal, "RJ", Condition.AND);
            // The mapping has a source filter CLIENTE.UF = SP and a destination filter
            // CLIENTE_SP.ID > 0, both on stage 0.
            ExtracaoDataSet mapping = Mapping(new[] { "CLIENTE", "UF", "=", "SP", "E", "Origem" }, new[] { "CLIENTE_SP", "ID", ">", "0", "Nenhuma", "Destino" });
            SeedExtraction("P2", parameters, "M2", mapping);
            SeedExtraction("P3", parameters, "M3", mapping);
            // Both tasks belong to Host, which is the owner a later test changes to make them
            // unknown to this server. T2 starts with status 2, the status the suspend tests treat
            // as running, and only T1 gets a log row, so Remover can be checked to clear it.
            Control(string.Format(@"INSERT INTO PWF_SCHEDULER (SCD_ID, SCD_TASKID, SCD_TASKOWNER, SCD_SCHEDULETYPE, SCD_SCHEDULEDATE, SCD_SCHEDULETIME,
                SCD_SCHEDULE, SCD_TASKSTATUS, SCD_SAVEDEFAULTLOGINFO) VALUES
                ('C1', 'T1', '{0}', 2, datetime('now', 'localtime'), datetime('now', 'localtime'), 1, 3, 0),
                ('C2', 'T2', '{0}', 0, datetime('now', 'localtime'), datetime('now', 'localtime'), 0, 2, 1);
                INSERT INTO PWF_SCHEDULER_LOG (SCD_TASKID, SCL_DATE, SCL_MESSAGE) VALUES ('T1', datetime('now'), 'Tarefa executada');", Host));
        }

        #region Ações

        [Fact]
        public void TheRemoteSystemComboCreatesEditsAndDeletesARemoteSystem()
        {
            Open();

            // The trigger aborts every insert into ETL_SISTEMA_REMOTO, so the first save fails.
            // The same dialog stays usable and succeeds once the trigger is dropped.
            Control("CREATE TRIGGER RECUSA BEFORE INSERT ON ETL_SISTEMA_REMOTO BEGIN SELECT RAISE(ABORT, 'recusado'); END;");
            Drive<CadastroSistemaRemoto>(() => ComboButton("Incluir"), cadastro =>
            {
                Save(cadastro, "Filial Sul");
                Assert.Equal("Não foi possível salvar o Sistema Remoto.", LastMessage);
                Control("DROP TRIGGER RECUSA");
                Save(cadastro, "Filial Sul");
            });
            Assert.Contains("Filial Sul", RemoteSystems());
            Assert.Equal(1L, Control("SELECT COUNT(*) FROM ETL_SISTEMA_REMOTO WHERE ERS_DESC = 'Filial Sul'"));

            Select("ERP Matriz");
            Drive<CadastroSistemaRemoto>(() => ComboButton("Editar"), cadastro => Save(cadastro, "ERP Central"));
            Assert.Equal("ERP Central", Systems[0].Nome);

            Select("Filial Sul");
            // Passing null leaves the description as loaded and only presses the accept button,
            // which for Excluir deletes the selected system.
            Drive<CadastroSistemaRemoto>(() => ComboButton("Excluir"), cadastro => Save(cadastro, null));
            Assert.Equal(new[] { "ERP Central", "Filial Norte" }, RemoteSystems());
            Assert.Equal(2L, Control("SELECT COUNT(*) FROM ETL_SISTEMA_REMOTO"));
        }

        [Fact]
        public void ProcessarSchedulesTheFocusedMappingOrIsCancelled()
        {
            Open();
            // Row 1 of system 0's mappings is the one bound to P2 and M2; cancelling must bring
            // the extraction grid back.
            OpenScheduling(0, 1);
            Click("btnProcessoCancelar2");
            Assert.True(Designer<Control>("dgvExtracoes").Visible);

            OpenScheduling(0, 1);
            Designer<ComboBox>("cbExecutionType").SelectedIndex = 2;
            Designer<DateTimePicker>("dtpScheduleDate").Value = DateTime.Today.AddDays(1);
            Click("btnProcessoProcessar2");

            Logs run = Systems[0].Mapeamentos[1].Logs.Single();
            Assert.Equal(StatusJob.Pending, run.Status);
            Assert.StartsWith("Executada por: '" + Environment.UserName + "' - Tarefa Agendada - Frequência: Todo dia", run.Log);
            Assert.Equal("P2|2", Control("SELECT ESP_ID || '|' || EPP_FREQUENCIA FROM ETL_PAINEL_PROCESSO WHERE EPP_ID = '" + run.Id + "'"));
            Assert.Equal("2|1|1", Control("SELECT SCD_SCHEDULETYPE || '|' || SCD_SCHEDULE || '|' || SCD_TASKSTATUS FROM PWF_SCHEDULER WHERE SCD_TASKID = '" + run.TaskId + "'"));
            JobParams job = SavedJob(run.TaskId);
            // The saved job keeps the seeded connection names and adds the mapping id and the
            // remote-system parameter id.
            Assert.Equal(new object[] { "M2", "P2", "origem", "destino" }, new[] { "IdExtraction", "IdSisRemParam", "ConnectionSource", "ConnectionDest" }.Select(p => job.FindParam(p).Value));
        }

        [Fact]
        public void SuspenderSuspendsTheRunningTask()
        {
            Open();
            // Row 0 of the first mapping's runs is E2 (task T2) and row 1 is E1 (task T1), as
            // RemoverRemovesTheRunItsTaskAndLog confirms by leaving only E2.
            ClickCell(Runs(0, 0), 0, "Log");

            Click("btnProcessoSuspender");

            Assert.Equal(StatusJob.Pausado, Systems[0].Mapeamentos[0].Logs[0].Status);
            // Suspending moves T2 from status 2 to 6 and writes a summary on the run.
            Assert.Equal("6", Control("SELECT SCD_TASKSTATUS FROM PWF_SCHEDULER WHERE SCD_TASKID = 'T2'").ToString());
            Assert.Equal("Tarefa sendo suspensa", Control("SELECT EPP_LOG_RESUMO FROM ETL_PAINEL_PROCESSO WHERE EPP_ID = 'E2'"));
        }

        [Fact]
        public void ReprocessarRestartsTheTaskOfTheRun()
        {
            Open();
            ClickCell(Runs(0, 0), 1, "Log");

            Click("btnProcessoReprocessar");

            // Reprocessing resets both the run (status, summary and view flag to 0) and its
            // scheduler row (status 0).
            Assert.Equal(StatusJob.Nova, Systems[0].Mapeamentos[0].Logs[1].Status);
            Assert.Equal("0|Tarefa Agendada|0", Control("SELECT EPP_STATUS || '|' || EPP_LOG_RESUMO || '|' || EPP_VIEW FROM ETL_PAINEL_PROCESSO WHERE EPP_ID = 'E1'"));
            Assert.Equal("0", Control("SELECT SCD_TASKSTATUS FROM PWF_SCHEDULER WHERE SCD_TASKID = 'T1'").ToString());
        }

        [Fact]
        public void ReprocessarARunWhoseTaskIsGoneCreatesANewRun()
        {
            Open();
            // The first run of system 1's mapping is E3; PWF_SCHEDULER has no row for its task,
            // because the only rows are T1 and T2.
            ClickCell(Runs(1, 0), 0, "Log");

            Click("btnProcessoReprocessar");

            // The run that answers the question is a new one, found as any run other than E3, with
            // its own scheduler row and mapping M3.
            Assert.Equal("Esta Tarefa não pode ser Reprocessada, pois não foi localizada na lista de Tarefas deste Servidor. Deseja processar uma Nova Extração?", LastMessage);
            Logs run = Systems[1].Mapeamentos[0].Logs.First(l => l.Id != "E3");
            Assert.Equal(StatusJob.Nova, run.Status);
            Assert.Equal("M3", SavedJob(run.TaskId).FindParam("IdExtraction").Value);
            Assert.Equal(1L, Control("SELECT COUNT(*) FROM PWF_SCHEDULER WHERE SCD_TASKID = '" + run.TaskId + "'"));
        }

        [Fact]
        public void RemoverRemovesTheRunItsTaskAndLog()
        {
            Open();
            ClickCell(Runs(0, 0), 1, "Log");

            Click("btnProcessoRemover");

            // Removing E1 also deletes T1's scheduler row and its log row, which the constructor
            // seeded.
            Assert.Equal(new[] { "E2" }, Systems[0].Mapeamentos[0].Logs.Select(l => l.Id));
            Assert.Equal(0L, Control("SELECT COUNT(*) FROM ETL_PAINEL_PROCESSO WHERE EPP_ID = 'E1'"));
            Assert.Equal(0L, Control("SELECT (SELECT COUNT(*) FROM PWF_SCHEDULER WHERE SCD_TASKID = 'T1') + (SELECT COUNT(*) FROM PWF_SCHEDULER_LOG WHERE SCD_TASKID = 'T1')"));
        }

        #endregion

        #region Regras

        [Fact]
        public void TheFilterGridBecomesTheSourceAndTargetFiltersOfTheTask()
        {
            Open();
            OpenScheduling(0, 1);
            DataGridView filters = Designer<FiltersGrid>("ucFiltersGrid").grdFiltros;
            Assert.Equal("RJ", filters.Rows[0].Cells[4].Value);
            // The grid shows the job parameter's RJ rather than the mapping's SP. The padded value
            // is stored trimmed, as the "MG" assert shows.
            filters.Rows[0].Cells[4].Value = " MG ";

            Click("btnProcessoProcessar2");

            JobParams job = SavedJob(Systems[0].Mapeamentos[1].Logs.Single().TaskId);
            Assert.Equal(new object[] { "CLIENTE.UF", Operator.Equal, "MG", Condition.AND }, Filter(job, "DatabaseFiltersSource"));
            // The destination filter comes from the mapping alone. Its table is the mapping table
            // CLIENTE_SP, and "Nenhuma" becomes Condition.None.
            Assert.Equal(new object[] { "CLIENTE_SP.ID", Operator.GreaterThan, "0", Condition.None }, Filter(job, "DatabaseFiltersTarget"));
        }

        [Fact]
        public void TheFilterGridListsTheFiltersOfEveryStageWithASourceWithOrWithoutDefaultValue()
        {
            // The second filter has no operator and no value, so the grid shows an empty value
            // cell for it (row 1 below).
            ExtracaoDataSet mapping = Mapping(new[] { "CLIENTE", "UF", "=", "SP", "E", "Origem" }, new[] { "CLIENTE", "NOME", null, null, "Nenhuma", "Origem" });
            // Stage 1 gets table CLIENTE_RJ with no FonteDeDados row, and stage 2 gets CLIENTE_MG
            // with a source on CLIENTE, so only stages 0 and 2 list filters.
            mapping.Tables["Tabela"].Rows.Add(1, "CLIENTE_RJ", 0);
            mapping.Tables["Tabela"].Rows.Add(2, "CLIENTE_MG", 0);
            DataRow source = mapping.FonteDeDados.NewRow();
            source["Id"] = 2;
            source["BD_Tabela"] = "CLIENTE";
            source["tabelaFonteDeDadosIdFK"] = 2;
            mapping.FonteDeDados.Rows.Add(source);
            // The last column is the stage. Stage 1's filter is not listed and one of the two
            // stage-2 filters is hidden, as the two asserts below show.
            mapping.Tables["Filtragem"].Rows.Add(null, "CLIENTE", "ID", "1", ">", "Nenhuma", true, 1);
            mapping.Tables["Filtragem"].Rows.Add(null, "CLIENTE", "UF", "SP", "=", "E", true, 2);
            mapping.Tables["Filtragem"].Rows.Add(null, "CLIENTE", "NOME", "Ana", "=", "Nenhuma", true, 2);
            SeedExtraction("P2", new ETLParams(), "M2", mapping);
            Open();

            OpenScheduling(0, 1);
            DataGridView filters = Designer<FiltersGrid>("ucFiltersGrid").grdFiltros;
            Assert.Equal(new[] { "0", "0", "2", "2" }, filters.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()));
            Assert.Equal(new[] { true, true, false, true }, filters.Rows.Cast<DataGridViewRow>().Select(r => r.Visible));
            Assert.Null(filters.Rows[1].Cells[4].Value);
            filters.Rows[1].Cells[4].Value = "Bia";

            Click("btnProcessoProcessar2");

            // The edited empty filter is saved as the second stage-0 source filter, with the typed
            // value and the mapping's operator.
            ParameterInfo nome = ((ETLFilters)SavedJob(Systems[0].Mapeamentos[1].Logs.Single().TaskId).FindParam("DatabaseFiltersSource").Value)[0][1];
            Assert.Equal(new object[] { "CLIENTE.NOME", Operator.Equal, "Bia" }, new object[] { nome.Name, nome.Operation, nome.Value });
        }

        [Fact]
        public void TheFilterControlOfTheCustomMappingBecomesTheFiltersOfEveryStage()
        {
            // A mapping of type 2 bound to system S2 (grid index 1) through P9, whose job
            // parameters hold one filter on each of stages 1 and 2.
            const string custom = "{3cd76644-bf09-4cc0-a2cc-d25a7fc0917f}";
            Control("INSERT INTO ETL_MAPEAMENTO (ETM_ID, ETM_CODIGO, ETC_ID, ETM_TIPO) VALUES ('" + custom + "', 'CUSTOM', 'DB', '2');" +
                "INSERT INTO ETL_REM_SYS_PARAM (ESP_ID, ERS_ID, ETM_ID) VALUES ('P9', 'S2', '" + custom + "')");
            ETLParams parameters = new ETLParams();
            foreach (int stage in new[] { 1, 2 })
            {
                parameters.DatabaseFiltersSource.Add(stage, new ParameterList());
                parameters.DatabaseFiltersSource[stage].AddParameter("ETL_SISTEMA_REMOTO.ERS_DESC", Operator.Equal, "ERP", Condition.None);
            }
            SeedExtraction("P9", parameters, custom, new ExtracaoDataSet());
            Open();
            OpenScheduling(1, 0);
            // The filter control's expression replaces the filters of every stage present in the
            // parameters, and the saved stage keys stay 1 and 2.
            Designer<Filters>("ucFilters").ftcFilter.FilterString = "[ETL_SISTEMA_REMOTO.ERS_DESC] = 'Filial Norte'";

            Click("btnProcessoProcessar2");

            JobParams job = SavedJob(Systems[1].Mapeamentos[0].Logs.Single().TaskId);
            Assert.Equal(new[] { 1, 2 }, ((ETLFilters)job.FindParam("DatabaseFiltersSource").Value).Keys);
            Assert.Equal(new object[] { "ETL_SISTEMA_REMOTO.ERS_DESC", Operator.Equal, "Filial Norte", Condition.None }, Filter(job, "DatabaseFiltersSource", 2));
        }

        [Fact]
        public void MatrizWithoutFilialIsRefused()
        {
            // Both filters target the function parameters COD_MATRIZ and COD_FILIAL. Blanking one
            // of them is what triggers the refusal.
            SeedExtraction("P2", new ETLParams(), "M2", Mapping(new[] { "Parâmetros da função", "COD_MATRIZ", "=", "01", "E", "Origem" },
                new[] { "Parâmetros da função", "COD_FILIAL", "=", "01", "Nenhuma", "Origem" }));
            Open();
            OpenScheduling(0, 1);
            // A blank made of spaces counts as not filled in.
            Designer<FiltersGrid>("ucFiltersGrid").grdFiltros.Rows[1].Cells[4].Value = " ";

            Click("btnProcessoProcessar2");

            Assert.Equal("Não é possível processar uma extração informando apenas Matriz ou apenas Filial. Os dois campos devem ser preenchidos, ou nenhum deles.", LastMessage);
            Assert.Equal(0L, Control("SELECT COUNT(*) FROM ETL_PAINEL_PROCESSO WHERE ESP_ID = 'P2'"));
        }

        [Fact]
        public void AFailedSchedulingRemovesTheRunItCreated()
        {
            Open();
            OpenScheduling(0, 1);
            // Done after the dialog is open, so the failure happens while the task is being
            // created. The one-byte blob replaces P2's stored parameters.
            Control("UPDATE ETL_REM_SYS_PARAM SET ESP_PARAMS = X'00' WHERE ESP_ID = 'P2'");

            Click("btnProcessoProcessar2");

            Assert.StartsWith("Erro ao criar tarefa de extração.", LastMessage);
            Assert.Equal(0L, Control("SELECT COUNT(*) FROM ETL_PAINEL_PROCESSO WHERE ESP_ID = 'P2'"));
            // Only the two seeded scheduler rows remain, and the run row created for P2 is gone as
            // well.
            Assert.Equal(2L, Control("SELECT COUNT(*) FROM PWF_SCHEDULER"));
        }

        [Fact]
        public void ARemoteSystemWithMappingsIsNotDeleted()
        {
            Open();
            Select("ERP Matriz");

            // No dialog opens: the mappings bound to ERP Matriz are listed and both systems
            // remain.
            ComboButton("Excluir");

            Assert.Equal("Não épossível excluir o Sistema Remoto pois existe(m): mapeamento(s) vinculado(s): CLIENTES, PEDIDOS", LastMessage);
            Assert.Equal(2L, Control("SELECT COUNT(*) FROM ETL_SISTEMA_REMOTO"));
        }

        [Fact]
        public void SuspenderAsksAndRefusesATaskThatIsNotRunning()
        {
            Open();
            ClickCell(Runs(0, 0), 0, "Log");
            // Answering No stops after the confirmation, which is the last message.
            Tools.Answer = DialogResult.No;
            Click("btnProcessoSuspender");
            Assert.Equal("Confirma a suspensão do processamento?", LastMessage);

            // With Answer still No, the refusal is the last message, so the status is checked
            // before the question is asked; E2 keeps status 2.
            Control("UPDATE PWF_SCHEDULER SET SCD_TASKSTATUS = 8 WHERE SCD_TASKID = 'T2'");
            ClickCell(Runs(0, 0), 0, "Log");
            Click("btnProcessoSuspender");

            Assert.Equal("Esta Tarefa não pode ser Suspensa - Status Corrente:Aguardando Execução", LastMessage);
            Assert.Equal(2L, Control("SELECT EPP_STATUS FROM ETL_PAINEL_PROCESSO WHERE EPP_ID = 'E2'"));
        }

        [Fact]
        public void RemoverAsksBeforeRemovingAScheduledRunAndRefusesARunningTask()
        {
            // Run status 1 makes Remover ask about the schedule first, and the No answer keeps the
            // run.
            Control("UPDATE ETL_PAINEL_PROCESSO SET EPP_STATUS = 1 WHERE EPP_ID = 'E1'");
            Open();
            ClickCell(Runs(0, 0), 1, "Log");
            Tools.Answer = DialogResult.No;
            Click("btnProcessoRemover");
            Assert.Equal("A tarefa possui um agendamento deseja continuar com a Exclusão?", LastMessage);

            // With T1 at status 2 the removal is refused, E1 stays and the status strip message is
            // left blank.
            Control("UPDATE PWF_SCHEDULER SET SCD_TASKSTATUS = 2 WHERE SCD_TASKID = 'T1'");
            ClickCell(Runs(0, 0), 1, "Log");
            Click("btnProcessoRemover");

            Assert.Equal("Não é possível remover a tarefa poís ela está em Execução.", LastMessage);
            Assert.Equal(1L, Control("SELECT COUNT(*) FROM ETL_PAINEL_PROCESSO WHERE EPP_ID = 'E1'"));
            Assert.Equal(" ", Designer<StatusStrip>("sspBottom").Items["tssMessage"].Text);
        }

        [Fact]
        public void AfterSchedulingAndSuspendingThePollSeesNoChange()
        {
            Open();
            OpenScheduling(0, 1);
            Click("btnProcessoProcessar2");
            // The first poll may see the new run; its result is discarded so that the next poll
            // starts from the reloaded list.
            Poll();
            Assert.False(Poll());

            ClickCell(Runs(0, 0), 0, "Log");
            Click("btnProcessoSuspender");

            // The view's own suspension must not be reported as a status change by the next poll.
            Assert.False(Poll());
        }

        [Fact]
        public void ATaskOfAnotherServerIsNotFoundByThisServersScheduler()
        {
            // Every scheduler row now belongs to another owner, so neither T1 nor T2 is found for
            // this server.
            Control("UPDATE PWF_SCHEDULER SET SCD_TASKOWNER = 'OUTRO'");
            Open();
            ClickCell(Runs(0, 0), 0, "Log");
            Click("btnProcessoSuspender");
            Assert.Equal("Esta Tarefa não pode ser Suspensa, pois não foi localizada na lista de Tarefas deste Servidor.", LastMessage);

            // Reprocessing then asks whether to start a new extraction; answering No leaves T2's
            // status at 2.
            Tools.Answer = DialogResult.No;
            ClickCell(Runs(0, 0), 1, "Log");
            Click("btnProcessoReprocessar");

            Assert.StartsWith("Esta Tarefa não pode ser Reprocessada, pois não foi localizada na lista de Tarefas deste Servidor.", LastMessage);
            Assert.Equal(2L, Control("SELECT SCD_TASKSTATUS FROM PWF_SCHEDULER WHERE SCD_TASKID = 'T2'"));
        }

        #endregion

        #region Auxiliares

        /// <summary>
        /// Mapeamento com uma tabela de origem e os filtros {tabela, campo, operador, valor, condição, Origem|Destino}.
        /// </summary>
        static ExtracaoDataSet Mapping(params string[][] filters)
        {
            // Row 0 of Tabela is the single stage-0 table, CLIENTE_SP, fed by source table
            // CLIENTE.
            ExtracaoDataSet mapping = new ExtracaoDataSet();
            mapping.Tables["Extracao"].Rows.Add(0);
            mapping.Tables["Tabela"].Rows.Add(0, "CLIENTE_SP", 0);
            DataRow source = mapping.FonteDeDados.NewRow();
            source["Id"] = 0;
            source["BD_Tabela"] = "CLIENTE";
            source["tabelaFonteDeDadosIdFK"] = 0;
            mapping.FonteDeDados.Rows.Add(source);
            foreach (string[] filter in filters)
            {
                // Columns come in the order value before operator, so
                // {"CLIENTE","UF","=","SP","E","Origem"} becomes (null, CLIENTE, UF, SP, =, E,
                // true, 0). "Origem" sets the source flag, and every filter goes to stage 0.
                mapping.Tables["Filtragem"].Rows.Add(null, filter[0], filter[1], filter[3], filter[2], filter[4], filter[5] == "Origem", 0);
            }
            return mapping;
        }

        /// <summary>
        /// Uma verificação da atualização automática: o status de alguma tarefa mudou desde a última carga da lista?
        /// </summary>
        bool Poll()
        {
            // Calls the view's non-public instance method AlterouStatusJob with no arguments and
            // unboxes its bool.
            return (bool)typeof(CentralExtracaoView).GetMethod("AlterouStatusJob", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(View, null);
        }

        GridView Runs(int system, int mapping)
        {
            // Expands master row `system` of the main grid, then row `mapping` of that system's
            // detail view, and returns the view listing that mapping's runs.
            return Expand(Expand(Designer<pwXGridView>("grvMain"), system), mapping);
        }

        void OpenScheduling(int system, int mapping)
        {
            // Clicking the mapping row focuses it; Processar then opens the scheduling panel for
            // that mapping.
            ClickCell(Expand(Designer<pwXGridView>("grvMain"), system), mapping);
            Click("btnProcessoProcessar");
        }

        void ComboButton(string caption)
        {
            // The first TabControl found depth-first in the view is taken as the ribbon. Its
            // "Configurar" page must exist exactly once, or Single throws.
            TabControl ribbon = All(View).OfType<TabControl>().First();
            ribbon.SelectedTab = ribbon.TabPages.Cast<TabPage>().Single(p => p.Text == "Configurar");
            // Takes the first button with that caption anywhere under the ribbon; First throws if
            // there is none.
            All(ribbon).OfType<Button>().First(b => b.Text == caption).PerformClick();
        }

        static IEnumerable<Control> All(Control parent)
        {
            // Pre-order walk: each child is yielded before its own descendants, recursing through
            // every level.
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child))
                    yield return grandChild;
            }
        }

        string[] RemoteSystems()
        {
            // Descriptions in the row order of the lookup's DataTable, not in the order of its
            // DefaultView.
            return ((DataTable)Designer<RepositoryItemLookUpEdit>("rlueSistemasRemotos").DataSource).Rows.Cast<DataRow>().Select(r => r["ERS_DESC"].ToString()).ToArray();
        }

        void Select(string remoteSystem)
        {
            DataView list = ((DataTable)Designer<RepositoryItemLookUpEdit>("rlueSistemasRemotos").DataSource).DefaultView;
            // Sets the combo's value to the matching DataRowView; First throws if no row has that
            // description.
            Designer<BarEditItem>("cbSistemasRemotos").EditValue = list.Cast<DataRowView>().First(r => r["ERS_DESC"].ToString() == remoteSystem);
        }

        static void Save(CadastroSistemaRemoto cadastro, string description)
        {
            // When description is null the text field is left as the dialog loaded it.
            if (description != null)
                Field<pwLabelEdit>(cadastro, "lbeDescricao").ControlText = description;
            ((Button)cadastro.AcceptButton).PerformClick();
        }

        static JobParams SavedJob(string taskId)
        {
            // The task id is inserted into the SQL text. Rows[0] throws if the task has no saved
            // parameters.
            DataTable saved = ControlDatabase.Select("PWF_SCHEDULER_PARAMS", "SELECT SCD_JOBPARAMS FROM PWF_SCHEDULER_PARAMS WHERE SCD_TASKID = '" + taskId + "'", null);
            return (JobParams)Utils.DeSerializeObject((byte[])saved.Rows[0][0]);
        }

        static object[] Filter(JobParams job, string name, int stage = 0)
        {
            // Single throws unless the stage holds exactly one filter; the result lists name,
            // operator, value and condition in that order.
            ParameterInfo filter = ((ETLFilters)job.FindParam(name).Value)[stage].Single();
            return new object[] { filter.Name, filter.Operation, filter.Value, filter.Condition };
        }

        #endregion
    }
}
