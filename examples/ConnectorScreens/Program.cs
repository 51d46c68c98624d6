// Exemplo: a parte do cadastro de extração (CadastroExtracao, fora deste código) que hospeda as telas do conector de
// banco de dados sobre as linhas FonteDeDados (origem e destino) de uma etapa de um ExtracaoDataSet:
//   painel      DatabaseParams (testar conexão; "Escolher tabela/view" abre DatabaseCreateView na origem e
//               DatabaseChooseTable no destino)
//   assistente  DatabaseConnParams → a etapa de GetNextUserControls (lista de tabelas, join ou consulta SQL)
//   execucao    DatabaseExtParams (conexões de origem e de destino de uma execução → JobParams)
// "Gravar" valida a tela da aba corrente, grava-a nas linhas como o cadastro e mostra o que ficou nelas (também na
// saída padrão).
//
//   mono ConnectorScreens.exe <pasta de conexões> [painel|assistente|execucao]
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Zallavel.Software.ETL.EXT.Common.Connectors.Database;
using Zallavel.Software.ETL.EXT.Common.Connectors.Database.UserControls;
using Zallavel.Software.ETL.EXT.Common.Extracao;
using Zallavel.Software.ETL.EXT.Common.Extracao.UserControls;
using Zallavel.Software.Framework.BaseClasses;
using Zallavel.Software.Framework.Windows.Forms.BaseForms;
using Zallavel.Software.Framework.Windows.Forms.BaseInterfaces;
using Zallavel.Software.Framework.Windows.Forms.Components;
using Zallavel.Software.Framework.Windows.Forms.WinTools;

namespace Zallavel.Software.ETL.EXT.Examples
{
    public static class ConnectorScreens
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 1 || !Directory.Exists(args[0]) || args.Length > 1 && Array.IndexOf(new[] { "painel", "assistente", "execucao" }, args[1]) < 0)
            {
                Console.Error.WriteLine("uso: ConnectorScreens <pasta de conexões> [painel|assistente|execucao]");
                return 2;
            }
            EnvironmentInformation.ConnectionsFolder = Path.GetFullPath(args[0]);

            Application.EnableVisualStyles();
            IWindowsProcTools tools = new WindowsProcTools();
            using (CadastroHost host = new CadastroHost(tools, args.Length > 1 ? args[1] : null))
            {
                Application.Run(host);
            }
            return 0;
        }

        #region Linhas da extração

        /// <summary>
        /// Extração com uma etapa e as suas fontes de dados de origem e de destino, vazias como num cadastro novo.
        /// </summary>
        public static ExtracaoDataSet CreateDefinition()
        {
            ExtracaoDataSet definition = new ExtracaoDataSet();
            DataRow extraction = definition.Tables["Extracao"].Rows.Add();
            DataRow stage = definition.Tables["Tabela"].Rows.Add(null, "Etapa 1", extraction["Id"]);
            foreach (bool isOrigin in new[] { true, false })
            {
                ExtracaoDataSet.FonteDeDadosRow row = (ExtracaoDataSet.FonteDeDadosRow)definition.FonteDeDados.NewRow();
                row.OrigemDestino = isOrigin;
                row.SelfID = 0;
                row.TipoFonteDeDados = typeof(ETLDatabaseConnector).AssemblyQualifiedName;
                row["tabelaFonteDeDadosIdFK"] = stage["Id"];
                definition.FonteDeDados.Rows.Add(row);
            }
            // Como as lidas do banco pelo cadastro: os diálogos desfazem com RejectChanges o que não foi aceito.
            definition.AcceptChanges();
            return definition;
        }

        public static ExtracaoDataSet.FonteDeDadosRow DataSource(ExtracaoDataSet definition, bool isOrigin)
        {
            return (ExtracaoDataSet.FonteDeDadosRow)definition.FonteDeDados.Select("OrigemDestino = " + isOrigin)[0];
        }

        /// <summary>
        /// O que ficou na linha FonteDeDados, nas suas linhas Join e a lista de campos que a tela devolve.
        /// </summary>
        public static string Describe(ExtracaoDataSet.FonteDeDadosRow row, DataTable fields)
        {
            StringBuilder text = new StringBuilder(row.OrigemDestino ? "Origem" : "Destino").AppendLine();
            foreach (string column in new[] { "BD_ConnectionFile", "BD_Tipo", "BD_Tabela", "BD_Distinct", "BD_ControleLote",
                "BD_ControleRegsMortos", "BD_GUIDField", "BD_ControlField" })
                text.AppendFormat("  {0} = {1}", column, row[column]).AppendLine();
            foreach (ExtracaoDataSet.JoinRow join in row.GetJoinRows())
                text.AppendFormat("  Join: {0}.{1} {2} {3}.{4}", join.TabelaPK, join.CampoPK, join.Tipo, join.TabelaFK, join.CampoFK).AppendLine();
            List<string> names = new List<string>();
            foreach (DataRow field in fields.Rows)
                names.Add(string.Format("{0}.{1} ({2}, {3})", field["Tabela"], field["Campo"], field["Tipo"], field["Tamanho"]));
            return text.AppendLine("  Campos: " + string.Join(", ", names)).ToString();
        }

        public static string Describe(IBaseJobConnParams jobConnParams)
        {
            StringBuilder text = new StringBuilder(jobConnParams.Description).AppendLine();
            foreach (JobParam param in jobConnParams.JobParameters)
                text.AppendFormat("  JobParam {0} = {1}", param.Name, param.Value).AppendLine();
            return text.ToString();
        }

        #endregion
    }

    /// <summary>
    /// Formulário do cadastro: as telas da origem e do destino em abas, cada grupo de telas sobre a sua extração,
    /// "Gravar" e o que ficou nas linhas.
    /// </summary>
    public class CadastroHost : StandardTransaction
    {
        #region Declarações

        readonly TabControl _tabs;
        readonly TextBox _result;
        readonly Dictionary<TabPage, Func<string>> _save = new Dictionary<TabPage, Func<string>>();

        #endregion

        public CadastroHost(IWindowsProcTools windowsProcTools, string screen)
        {
            WindowsProcTools = windowsProcTools;
            Panels = new List<DatabaseParams>();
            Wizards = new List<WizardHost>();
            JobConnParams = new List<DatabaseExtParams>();
            Text = "Cadastro de extração — conector de banco de dados";
            Size = new Size(1000, 760);
            StartPosition = FormStartPosition.CenterScreen;

            _tabs = new TabControl { Dock = DockStyle.Fill };
            Button save = new Button { Text = "Gravar", Dock = DockStyle.Bottom, Height = 28 };
            save.Click += delegate { Save(); };
            _result = new TextBox { Dock = DockStyle.Bottom, Height = 220, Multiline = true, ReadOnly = true, WordWrap = false,
                ScrollBars = ScrollBars.Both, Font = new Font(FontFamily.GenericMonospace, 8.25f) };
            Controls.AddRange(new Control[] { _tabs, save, _result });

            if (screen == null || screen == "painel")
                AddPanelPage();
            if (screen == null || screen == "assistente")
            {
                WizardDefinition = ConnectorScreens.CreateDefinition();
                BindingSource stage = new BindingSource(WizardDefinition, "Tabela");
                AddWizardPage(stage, ConnectorPosition.Source);
                AddWizardPage(stage, ConnectorPosition.Target);
            }
            if (screen == null || screen == "execucao")
                AddJobParamsPage();
        }

        #region Propriedades

        public TabControl Tabs
        {
            get { return _tabs; }
        }

        /// <summary>
        /// Extração do painel e os painéis de origem e de destino.
        /// </summary>
        public ExtracaoDataSet PanelDefinition { get; private set; }

        public List<DatabaseParams> Panels { get; private set; }

        /// <summary>
        /// Extração dos assistentes e os assistentes de origem e de destino.
        /// </summary>
        public ExtracaoDataSet WizardDefinition { get; private set; }

        public List<WizardHost> Wizards { get; private set; }

        public List<DatabaseExtParams> JobConnParams { get; private set; }

        #endregion

        #region Abas

        /// <summary>
        /// Painel de parâmetros da origem e do destino; gravar = ValidateParameters + GetParametersData.
        /// </summary>
        void AddPanelPage()
        {
            PanelDefinition = ConnectorScreens.CreateDefinition();
            TabPage page = AddPage("Painel", () =>
            {
                StringBuilder text = new StringBuilder();
                foreach (DatabaseParams panel in Panels)
                {
                    ExtracaoDataSet.FonteDeDadosRow row = ConnectorScreens.DataSource(PanelDefinition, Panels.IndexOf(panel) == 0);
                    if (!panel.ValidateParameters())
                        return null;
                    panel.GetParametersData(row);
                    text.Append(ConnectorScreens.Describe(row, panel.GetFieldsList(row)));
                }
                return text.ToString();
            });
            foreach (bool isOrigin in new[] { true, false })
            {
                DatabaseParams panel = new DatabaseParams(this);
                panel.SetParametersData(ConnectorScreens.DataSource(PanelDefinition, isOrigin));
                panel.Location = new Point(isOrigin ? 10 : 380, 30);
                Panels.Add(panel);
                page.Controls.Add(Caption(isOrigin, panel.Left));
                page.Controls.Add(panel);
            }
        }

        /// <summary>
        /// Assistente de uma posição; gravar = ValidateParameters da etapa corrente.
        /// </summary>
        void AddWizardPage(BindingSource stage, ConnectorPosition position)
        {
            WizardHost wizard = new WizardHost(WindowsProcTools, stage, position) { Dock = DockStyle.Fill };
            Wizards.Add(wizard);
            TabPage page = AddPage(position == ConnectorPosition.Source ? "Assistente (origem)" : "Assistente (destino)", () =>
            {
                if (!wizard.ValidateCurrent())
                    return null;
                return ConnectorScreens.Describe(ConnectorScreens.DataSource(WizardDefinition, position == ConnectorPosition.Source),
                    wizard.ConnParams.GetFieldsList());
            });
            page.Controls.Add(wizard);
        }

        /// <summary>
        /// Parâmetros de uma execução; gravar = ValidateJobConnParams e os JobParams.
        /// </summary>
        void AddJobParamsPage()
        {
            TabPage page = AddPage("Execução", () =>
            {
                StringBuilder text = new StringBuilder();
                foreach (DatabaseExtParams control in JobConnParams)
                {
                    string message;
                    if (!control.ValidateJobConnParams(out message))
                    {
                        WindowsProcTools.ShowMessage(message, MessageType.Warning);
                        return null;
                    }
                    text.Append(ConnectorScreens.Describe(control));
                }
                return text.ToString();
            });
            foreach (ConnectorPosition position in new[] { ConnectorPosition.Source, ConnectorPosition.Target })
            {
                DatabaseExtParams control = new DatabaseExtParams(WindowsProcTools, position);
                control.Location = new Point(position == ConnectorPosition.Source ? 10 : 380, 30);
                JobConnParams.Add(control);
                page.Controls.Add(Caption(position == ConnectorPosition.Source, control.Left));
                page.Controls.Add(control);
            }
        }

        TabPage AddPage(string title, Func<string> save)
        {
            TabPage page = new TabPage(title) { BackColor = Color.White };
            _tabs.TabPages.Add(page);
            _save.Add(page, save);
            return page;
        }

        static Label Caption(bool isOrigin, int left)
        {
            return new Label { Text = isOrigin ? "Origem" : "Destino", Location = new Point(left, 8), AutoSize = true,
                Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold) };
        }

        #endregion

        /// <summary>
        /// Grava a aba corrente nas linhas e mostra o que ficou nelas.
        /// </summary>
        public string Save()
        {
            string text = _save[_tabs.SelectedTab]();
            if (text != null)
            {
                _result.Text = text.Replace("\n", Environment.NewLine);
                Console.Write(text);
            }
            return text;
        }
    }

    /// <summary>
    /// Assistente do conector numa posição: a etapa de conexão (DatabaseConnParams) e a etapa que ela devolve.
    /// </summary>
    public class WizardHost : Panel
    {
        #region Declarações

        readonly IWindowsProcTools _windowsProcTools;
        readonly BindingSource _stage;
        readonly Panel _content;
        readonly Button _back;
        readonly Button _next;
        IBaseControl _step;

        #endregion

        public WizardHost(IWindowsProcTools windowsProcTools, BindingSource stage, ConnectorPosition position)
        {
            _windowsProcTools = windowsProcTools;
            _stage = stage;
            ConnParams = new DatabaseConnParams(windowsProcTools) { Position = position };
            ConnParams.DataSourceStage = stage;
            ConnParams.InitControl(typeof(ETLDatabaseConnector).AssemblyQualifiedName);

            _content = new Panel { Dock = DockStyle.Fill };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            _next = new Button { Text = "Avançar >", Width = 90 };
            _back = new Button { Text = "< Voltar", Width = 90 };
            _next.Click += delegate { Advance(); };
            _back.Click += delegate { GoBack(); };
            buttons.Controls.AddRange(new Control[] { _next, _back });
            Controls.AddRange(new Control[] { _content, buttons });
            ShowStep(ConnParams);
        }

        public DatabaseConnParams ConnParams { get; private set; }

        /// <summary>
        /// Etapa seguinte à de conexão, depois de "Avançar".
        /// </summary>
        public IBaseControl Step
        {
            get { return _step; }
        }

        public bool Advance()
        {
            if (_step != null || !ConnParams.ValidateParameters())
                return false;
            _step = ConnParams.GetNextUserControls()[0];
            _step.WindowsProcTools = _windowsProcTools;
            _step.DataSourceStage = _stage;
            ((BaseWizard)_step).InitControl();
            ShowStep((Control)_step);
            return true;
        }

        public void GoBack()
        {
            if (_step == null)
                return;
            Control step = (Control)_step;
            _step = null;
            ShowStep(ConnParams);
            step.Dispose();
        }

        public bool ValidateCurrent()
        {
            return (_step ?? ConnParams).ValidateParameters();
        }

        void ShowStep(Control control)
        {
            _content.Controls.Clear();
            control.Dock = DockStyle.Fill;
            _content.Controls.Add(control);
            _back.Enabled = _step != null;
            _next.Enabled = _step == null;
        }
    }
}
