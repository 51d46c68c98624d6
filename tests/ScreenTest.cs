using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Zallavel.Software.ETL.EXT.Common.Extracao;
using Zallavel.Software.ETL.EXT.Examples;
using Zallavel.Software.ETL.EXT.Servers.Extracao;
using Zallavel.Software.Framework.BaseClasses;
using Zallavel.Software.Framework.Windows.Forms.BaseInterfaces;
using Zallavel.Software.Framework.Windows.Forms.Components;
using Zallavel.Software.Framework.Windows.Forms.WinTools;

namespace Zallavel.ETL.Tests
{
    /// <summary>
    /// Telas do conector abertas como o cadastro do exemplo (examples/ConnectorScreens) as abre, sobre bancos SQLite
    /// de origem e de destino; as mensagens são gravadas e respondidas com Sim/OK.
    /// </summary>
    public abstract class ScreenTest : IDisposable
    {
        protected readonly SqliteDatabases Databases = new SqliteDatabases();
        protected readonly ScreenTools Tools = new ScreenTools();
        CadastroHost _host;

        protected ScreenTest()
        {
            Databases.Create("origem", @"
                CREATE TABLE CLIENTE (ID INTEGER PRIMARY KEY, NOME VARCHAR(50));
                CREATE TABLE PEDIDO (PEDIDO_ID INTEGER PRIMARY KEY, CLIENTE_ID INTEGER, VALOR NUMERIC);");
            Databases.Create("destino", @"
                CREATE TABLE CLIENTE_SP (ID INTEGER PRIMARY KEY, NOME VARCHAR(50));
                CREATE TABLE PEDIDO_CLIENTE (PEDIDO_ID INTEGER PRIMARY KEY, VALOR NUMERIC);");
            WindowsProcTools.Current = Tools;
        }

        public void Dispose()
        {
            if (_host != null)
                _host.Dispose();
            Databases.Dispose();
        }

        protected string LastMessage
        {
            get { return Tools.Messages.LastOrDefault(); }
        }

        /// <summary>
        /// O cadastro do exemplo com uma tela (painel, assistente, execucao), exibido.
        /// </summary>
        protected CadastroHost Open(string screen)
        {
            _host = new CadastroHost(Tools, screen);
            _host.Show();
            Application.DoEvents();
            return _host;
        }

        protected static ExtracaoDataSet.FonteDeDadosRow Row(ExtracaoDataSet definition, bool isOrigin)
        {
            return ConnectorScreens.DataSource(definition, isOrigin);
        }

        /// <summary>
        /// Controle do designer (campo privado) de uma tela.
        /// </summary>
        protected static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>
        /// Clica no botão que abre o diálogo modal do tipo T e conduz o diálogo assim que ele estiver aberto.
        /// </summary>
        protected static void Drive<T>(Button opener, Action<T> drive) where T : Form
        {
            bool driven = false;
            EventHandler idle = null;
            idle = delegate
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                Application.Idle -= idle;
                driven = true;
                drive(dialog);
            };
            Application.Idle += idle;
            opener.PerformClick();
            Application.Idle -= idle;
            Xunit.Assert.True(driven, typeof(T).Name + " não foi aberto");
        }

        /// <summary>
        /// Escolhe na lista de conexões a que começa pelo nome dado (com ou sem ".xml", como o servidor as der).
        /// </summary>
        protected static string Choose(ComboBox combo, string connection)
        {
            combo.SelectedItem = combo.Items.Cast<object>().First(i => i.ToString().StartsWith(connection));
            return combo.Text;
        }

        protected static string Choose(ComboBoxEdit combo, string item)
        {
            combo.EditValue = Enumerable.Range(0, combo.Properties.Items.Count).Select(i => combo.Properties.Items[i])
                .First(i => i.ToString().StartsWith(item));
            return combo.EditValue.ToString();
        }

        protected static void Select(ListBox list, string item)
        {
            list.SetSelected(list.FindStringExact(item), true);
        }

        protected static string[] Fields(System.Data.DataTable fields)
        {
            return fields.Rows.Cast<System.Data.DataRow>().Select(f => f["Tabela"] + "." + f["Campo"]).ToArray();
        }
    }

    /// <summary>
    /// Serviços do framework nos testes de tela: grava as mensagens e responde Sim/OK; o servidor de extração é o
    /// substituto (stubs/AppServer), criado no próprio processo.
    /// </summary>
    public sealed class ScreenTools : IWindowsProcTools
    {
        public ScreenTools()
        {
            Messages = new List<string>();
            ApplicationParams = new ApplicationParams();
        }

        public List<string> Messages { get; private set; }

        public DialogResult ShowMessage(string message, MessageType type)
        {
            Messages.Add(message);
            return type == MessageType.YesNo || type == MessageType.Question ? DialogResult.Yes : DialogResult.OK;
        }

        public T DoCheckApplicationServer<T>(BusinessObjectClientInfo info)
        {
            return (T)(object)new ExtracaoObject();
        }

        #region Sessão (não usada pelas telas)

        public string SessionID { get { return "TESTE"; } }
        public string UserId { get { return "teste"; } }
        public IZallavelDesktop ZallavelDesktop { get { return null; } }
        public IAuthenticationInfo AuthenticationInfo { get { return null; } }
        public object AuthenticationResult { get { return null; } }
        public int ServerPort { get { return 0; } }
        public ApplicationParams ApplicationParams { get; private set; }
        public IScheduler Scheduler { get { return null; } }
        public object GetCustomerList() { return null; }
        public void SaveJobParams(string taskId, JobParams jobParams) { }
        public void Trace(ApplicationParams appParams, Utils.TraceLevels level, string action, string message, string detail) { }
        public object CreateTransactionByGuid(string guid, object param) { return null; }
        public void ShowTransaction(Form transaction) { }

        #endregion
    }
}
