/*
 * Tests of the Central's tools, built on the base seed. The constructor gives parameter row P2
 * (the TXT mapping PEDIDOS) an ETLParams pointing at a files folder, stores PDF layouts for
 * CLIENTES and PEDIDOS, and adds scheduler tasks and logs. It also adds an interface panel entry
 * for I1 and a scheduled run E5. Each test opens the view, as administrator where needed, drives a
 * button, cell or editor, and then checks the shown message, the dialog contents or the control
 * state against the control database.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using Zallavel.Software.ETL.EXT.Common.CentralExtracao;
using Zallavel.Software.ETL.EXT.Common.Extracao;
using Zallavel.Software.ETL.EXT.Servers;
using Zallavel.Software.Framework.BaseClasses;
using Zallavel.Software.Framework.Windows.Classes.Components;

namespace Zallavel.ETL.Tests
{
    /// <summary>
    /// Logs de execução e da interface, arquivos da extração TXT, configuração, layouts PDF e limpeza geral.
    /// </summary>
    public class CentralToolTests : CentralTest
    {
        /// <summary>
        /// Target directory of the TXT extraction; after the upload it must hold only the accepted
        /// file.
        /// </summary>
        readonly string _arquivos;

        public CentralToolTests()
        {
            _arquivos = Path.Combine(Databases.Folder, "arquivos");
            using (MemoryStream stream = new MemoryStream())
            {
                // EncodingFile set to true is what makes the upload test expect the Latin-1 file
                // to be refused.
                new BinaryFormatter().Serialize(stream, new ETLParams { DirectorySource = _arquivos, EncodingFile = true });
                ControlDatabase.Execute("UPDATE ETL_REM_SYS_PARAM SET ESP_PARAMS = @p0 WHERE ESP_ID = 'P2'", stream.ToArray());
            }
            // M1 gets version 2, so its layout is exported as CLIENTES_2.pdf; M3 gets no layout.
            // T1 and T9 get log text, and T2 is a task with no log. E5 (status 0, today) is a
            // second PEDIDOS run inside the period.
            Control(string.Format(@"
                UPDATE ETL_MAPEAMENTO SET ETM_VERSION = 2, ETM_LAYOUT_PDF = CAST('%PDF clientes' AS BLOB) WHERE ETM_ID = 'M1';
                UPDATE ETL_MAPEAMENTO SET ETM_LAYOUT_PDF = CAST('%PDF pedidos' AS BLOB) WHERE ETM_ID = 'M2';
                INSERT INTO PWF_SCHEDULER (SCD_ID, SCD_TASKID, SCD_TASKNAME, SCD_TASKDESC, SCD_SCHEDULETYPE, SCD_SCHEDULEDATE, SCD_SCHEDULETIME,
                    SCD_SCHEDULE, SCD_TASKSTATUS, SCD_SAVEDEFAULTLOGINFO) VALUES
                    ('D1', 'T1', 'CLIENTES', 'Extração', 0, datetime('now'), datetime('now'), 0, 3, 0),
                    ('D2', 'T2', 'CLIENTES', 'Extração', 0, datetime('now'), datetime('now'), 0, 2, 0),
                    ('D9', 'T9', 'INTERFACE', 'Interface', 0, datetime('now'), datetime('now'), 0, 3, 1);
                INSERT INTO PWF_SCHEDULER_LOG (SCD_TASKID, SCL_DATE, SCL_MESSAGE) VALUES
                    ('T1', datetime('now'), 'Total de registros: 10 Falhas: 0'), ('T9', datetime('now'), 'Interface processada: 10 clientes');
                INSERT INTO ETL_INTERFACE_PAINEL VALUES ('IP1', 'I1', 'T9', 'Interface executada com sucesso', 0, datetime('now'));
                INSERT INTO ETL_PAINEL_PROCESSO (EPP_ID, ESP_ID, USR_ID, EPP_DATA_PROCESSAMENTO, EPP_STATUS, EPP_LOG_RESUMO, TASK_ID, TASK_OWNER)
                    VALUES ('E5', 'P2', 'ana', datetime('now', 'localtime'), 0, 'Tarefa Agendada', 'T5', '{0}');",
                Tools.AuthenticationInfo.FrameworkHost.ToUpper()));
        }

        [Fact]
        public void TheDetailsOfARunShowItsExecutionLogAndMarkItRead()
        {
            Open();
            // Runs are listed newest first: row 0 is E2 and row 1 is E1, whose task T1 has a
            // scheduler log.
            GridView runs = Expand(Expand(Designer<pwXGridView>("grvMain"), 0), 0);

            string log = null;
            // Drive performs the click and hands the dialog it opens to the second lambda, which
            // reads the log and closes it.
            Drive<ExtracaoJobTraceInfo>(() => ClickCell(runs, 1, "LogImage"), dialog =>
            {
                log = Field<TextBox>(dialog, "txtLog").Text;
                dialog.Close();
            });

            Assert.Contains("Total de registros: 10 Falhas: 0", log);
            // Opening the details marks the run as read both in ETL_PAINEL_PROCESSO and in the
            // bound Logs object.
            Assert.Equal(1L, Control("SELECT EPP_VIEW FROM ETL_PAINEL_PROCESSO WHERE EPP_ID = 'E1'"));
            Assert.Equal(1, Systems[0].Mapeamentos[0].Logs.Single(l => l.Id == "E1").ViewDetail);
        }

        [Fact]
        public void TheLinkedInterfaceShowsItsLastRunAndItsLog()
        {
            Open();
            // Mapping row 0 is CLIENTES, the one linked to I1. Focusing it fills both captions
            // from the ETL_INTERFACE_PAINEL entry IP1.
            ClickCell(Expand(Designer<pwXGridView>("grvMain"), 0), 0);
            Assert.Equal("Interface: Interface Clientes", Designer<BarStaticItem>("NomeInterface").Caption);
            Assert.Equal("Interface executada com sucesso", Designer<BarStaticItem>("ResumoLabel").Caption);

            string log = null;
            Drive<JobTraceInfoView>(() => Click("btnLogInterface"), dialog =>
            {
                log = Field<TextBox>(dialog, "txtLog").Text;
                dialog.Close();
            });

            Assert.Contains("Interface processada: 10 clientes", log);
        }

        [Fact]
        public void TheFilesOfATxtExtractionAreSentToItsDirectoryInUtf8AndDownloaded()
        {
            Open();
            // Mapping row 1 is PEDIDOS, whose parameters the constructor set.
            ClickCell(Expand(Designer<pwXGridView>("grvMain"), 0), 1);
            string utf8 = Path.Combine(Databases.Folder, "pedidos.txt");
            string latin1 = Path.Combine(Databases.Folder, "pedidos-latin1.txt");
            string copia = Path.Combine(Databases.Folder, "copia.txt");
            // Both files hold the same text and differ only in encoding; WriteAllText writes
            // UTF-8.
            File.WriteAllText(utf8, "1;João");
            File.WriteAllBytes(latin1, Encoding.GetEncoding("ISO-8859-1").GetBytes("1;João"));

            bool[] sent = null;
            string[] listed = null;
            Drive<ExtracaoArquivos>(() => Click("btnUpDown"), dialog =>
            {
                // The Latin-1 file is sent first and refused, so the list and the folder end up
                // holding only pedidos.txt. Baixar then copies that file out again for the content
                // check.
                sent = new[] { dialog.Enviar(latin1), dialog.Enviar(utf8) };
                listed = Field<ListBox>(dialog, "lstArquivos").Items.Cast<string>().ToArray();
                dialog.Baixar("pedidos.txt", copia);
                dialog.Close();
            });

            Assert.Equal(new[] { false, true }, sent);
            Assert.Equal("O arquivo 'pedidos-latin1.txt' não está codificado em UTF-8.", LastMessage);
            Assert.Equal(new[] { "pedidos.txt" }, listed);
            Assert.Equal(new[] { "pedidos.txt" }, Directory.GetFiles(_arquivos).Select(Path.GetFileName));
            Assert.Equal("1;João", File.ReadAllText(copia));

            const string semParametros = "Não foram encontrados parâmetros para esta Extração, favor verificar no cadastro de Sistemas Remotos.";
            // First failure path: the parameter row exists but its ESP_PARAMS is null.
            Control("UPDATE ETL_REM_SYS_PARAM SET ESP_PARAMS = NULL WHERE ESP_ID = 'P2'");
            Click("btnUpDown");
            Assert.Equal(semParametros, LastMessage);
            // Second failure path: P2's runs and its parameter row are deleted together. Clearing
            // the messages keeps the next assertion from passing on the message left by the first
            // path.
            Control("DELETE FROM ETL_PAINEL_PROCESSO WHERE ESP_ID = 'P2'; DELETE FROM ETL_REM_SYS_PARAM WHERE ESP_ID = 'P2'");
            Tools.Messages.Clear();
            Click("btnUpDown");
            Assert.Equal(semParametros, LastMessage);
        }

        [Fact]
        public void SavingTheConfigurationStoresItAndListsTheRunsOfTheNewPeriod()
        {
            Open();
            // With one day, E3 (two days old) falls outside the period, so the reload after saving
            // leaves NOTAS with no runs.
            Designer<BarEditItem>("barNumDias").EditValue = 1m;
            Designer<BarEditItem>("barErrorLimite").EditValue = "2000";

            Click("btConfigSalvar");

            Assert.Equal("Configurações salvas com sucesso!", LastMessage);
            Assert.Equal("1", Control("SELECT ESP_VALUE FROM ETL_SCHEDULER_PARAM WHERE ESP_PARAMNAME = 'NUM_EXEC_EXT'"));
            Assert.Equal("2000", Control("SELECT ESP_VALUE FROM ETL_SCHEDULER_PARAM WHERE ESP_PARAMNAME = 'ETL_ERROR_LIMIT'"));
            Assert.Empty(Systems[1].Mapeamentos.Single().Logs);
        }

        [Fact]
        public void AConfigurationThatCannotBeWrittenIsNotSaved()
        {
            Open();
            Designer<BarEditItem>("barErrorLimite").EditValue = "2000";
            // With the table gone, the save fails, and the save button stays enabled so it can be
            // pressed again.
            Control("DROP TABLE ETL_SCHEDULER_PARAM");

            Click("btConfigSalvar");

            Assert.Equal("Não foi possível salvar as Configurações!", LastMessage);
            Assert.True(Designer<BarItem>("btConfigSalvar").Enabled);
        }

        [Fact]
        public void TheAdministratorExportsTheLayoutPdfsOfTheMappingsToTheChosenFolder()
        {
            OpenAsAdministrator();
            string folder = Directory.CreateDirectory(Path.Combine(Databases.Folder, "layouts")).FullName;

            ChooseFolder(() => Click("btnExportPDFs"), folder);

            // Names are the mapping code and version joined by an underscore. NOTAS has no layout
            // and gives no file.
            Assert.Equal(new[] { "CLIENTES_2.pdf", "PEDIDOS_1.pdf" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f));
            Assert.Equal("%PDF clientes", File.ReadAllText(Path.Combine(folder, "CLIENTES_2.pdf")));
            Assert.Equal("Geração de Arquivos PDFs Finalizada.", LastMessage);
        }

        [Fact]
        public void TheAdministratorsGeneralCleanupRemovesEveryFinishedRun()
        {
            OpenAsAdministrator();

            // E1, E3 and E4 (statuses 3 and 4) are removed, while E2 (status 2) and E5 (status 0)
            // stay. The scheduler log of T1 is removed along with E1.
            Click("btnLimpezaGeral");

            Assert.Equal(new[] { "E2", "E5" }, Systems.SelectMany(s => s.Mapeamentos).SelectMany(m => m.Logs).Select(l => l.Id));
            Assert.Equal(2L, Control("SELECT COUNT(*) FROM ETL_PAINEL_PROCESSO"));
            Assert.Equal(0L, Control("SELECT COUNT(*) FROM PWF_SCHEDULER_LOG WHERE SCD_TASKID = 'T1'"));
        }

        [Fact]
        public void WithoutTheAdministratorRoleTheExportAndTheCleanupAreNotOffered()
        {
            Open();

            // PerformClick is called on an item that is never shown; the assertions check that
            // both administration actions stay unavailable.
            Click("btnLimpezaGeral");

            Assert.False(Designer<BarItem>("btnExportPDFs").Enabled);
            Assert.Equal(BarItemVisibility.Never, Designer<BarItem>("btnLimpezaGeral").Visibility);
            Assert.False(Designer<RibbonPageGroup>("rPLimpezaGeral").Visible);
            Assert.Equal(4L, Control("SELECT COUNT(*) FROM ETL_PAINEL_PROCESSO"));
        }

        /// <summary>
        /// Each row gives an editor, the label its message names, and the value it must keep after
        /// refusing input.
        /// </summary>
        [Theory]
        [InlineData("barNumDias", "Exibir execuções dos últimos dias", 10)]
        [InlineData("barErrorLimite", "Limite de Erros para o Processo", 1000)]
        [InlineData("btnConfigTimeOutSAP", "Time Out Sap (min.)", 3)]
        [InlineData("barBachSizeOra", "Tamanho do Batch para Oracle", 50)]
        public void AConfigurationValueThatIsNotAnIntegerIsRefusedAndRestored(string editor, string label, int value)
        {
            Open();
            // barErrorLimite gets a known value first, so its expected value after the refusal
            // does not depend on the stored configuration.
            Designer<BarEditItem>("barErrorLimite").EditValue = "1000";

            // '2,5' is not an integer. The editor goes back to its previous value, the message
            // names its label, and saving is disabled.
            Designer<BarEditItem>(editor).EditValue = "2,5";

            Assert.Equal(string.Format("Valor informado para '{0}' invalido. Favor preencher utilizando apenas números inteiros.", label), LastMessage);
            Assert.Equal(value, Designer<BarEditItem>(editor).EditValue);
            Assert.False(Designer<BarItem>("btConfigSalvar").Enabled);
        }

        /// <summary>
        /// Case (0,0) is E2, whose task T2 has no log. Case (0,1) is E5 under PEDIDOS, whose task
        /// T5 has none. Case (1,0) is E3 under NOTAS, owned by another server. In no case is any
        /// run marked as viewed.
        /// </summary>
        [Theory]
        [InlineData(0, 0, "Tarefa ainda não possui Log.")]
        [InlineData(0, 1, "Tarefa ainda não possui Log.")]
        [InlineData(1, 0, "Não é possível carregar o Log de Execução para está Extração. Pois ela foi criada em outro Servidor.")]
        public void ARunWithoutLogSaysWhy(int system, int mapping, string message)
        {
            Open();
            GridView runs = Expand(Expand(Designer<pwXGridView>("grvMain"), system), mapping);

            ClickCell(runs, 0, "LogImage");

            Assert.Equal(message, LastMessage);
            Assert.Equal(0L, Control("SELECT MAX(EPP_VIEW) FROM ETL_PAINEL_PROCESSO"));
        }

        /// <summary>
        /// Abre a Central com o usuário no papel de administração (appSettings UserRoles = FuncionarioPridenorZallavel).
        /// </summary>
        void OpenAsAdministrator()
        {
            // The principal carries the current user id and the single administration role. It is
            // set before Open so the view is built under it.
            ContextManager.Principal = new GenericPrincipal(new GenericIdentity(Tools.UserId), new[] { "FuncionarioPridenorZallavel" });
            Open();
        }

        /// <summary>
        /// Conduz o FolderBrowserDialog do Mono (formulário CommonDialog.DialogForm) que a ação abre: escolhe a pasta e confirma.
        /// </summary>
        static void ChooseFolder(Action open, string folder)
        {
            // The dialog is a nested non-public form type, so it is found by name. Drive is
            // non-public and generic over the dialog type, so the overload taking an Action first
            // is located by reflection and closed over that type at run time. Single throws unless
            // exactly one such overload exists.
            Type dialogForm = typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic);
            MethodInfo drive = typeof(FormTest).GetMethods(BindingFlags.Static | BindingFlags.NonPublic)
                .Single(m => m.Name == "Drive" && m.GetParameters()[0].ParameterType == typeof(Action));
            Action<Form> choose = form =>
            {
                // The form's owner field holds the FolderBrowserDialog. Setting its SelectedPath
                // and pressing the accept button confirms that folder.
                Field<FolderBrowserDialog>(form, "owner").SelectedPath = folder;
                ((Button)form.AcceptButton).PerformClick();
            };
            drive.MakeGenericMethod(dialogForm).Invoke(null, new object[] { open, choose });
        }
    }
}
