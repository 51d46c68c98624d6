using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Zallavel.Software.ETL.EXT.Common.Connectors.Database;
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
    public abstract class ScreenTest : FormTest
    {
        CadastroHost _host;

        protected ScreenTest()
        {
            // Both databases exist before any screen opens, so the connection list already offers
            // "origem" and "destino".
            Databases.Create("origem", @"
                CREATE TABLE CLIENTE (ID INTEGER PRIMARY KEY, NOME VARCHAR(50));
                CREATE TABLE PEDIDO (PEDIDO_ID INTEGER PRIMARY KEY, CLIENTE_ID INTEGER, VALOR NUMERIC);");
            Databases.Create("destino", @"
                CREATE TABLE CLIENTE_SP (ID INTEGER PRIMARY KEY, NOME VARCHAR(50));
                CREATE TABLE PEDIDO_CLIENTE (PEDIDO_ID INTEGER PRIMARY KEY, VALOR NUMERIC);");
        }

        public override void Dispose()
        {
            // Null when Open was never called.
            if (_host != null)
                _host.Dispose();
            base.Dispose();
        }

        /// <summary>
        /// O cadastro do exemplo com uma tela (painel, assistente, execucao), exibido.
        /// </summary>
        protected CadastroHost Open(string screen)
        {
            _host = new CadastroHost(Tools, screen);
            _host.Show();
            // Lets the shown form handle its pending load and layout messages before the test
            // touches its controls.
            Application.DoEvents();
            return _host;
        }

        /// <summary>
        /// Painel novo sobre uma linha já gravada, como o cadastro o abre numa extração existente, na aba corrente.
        /// </summary>
        protected static DatabaseParams Reopen(CadastroHost host, ExtracaoDataSet.FonteDeDadosRow row)
        {
            DatabaseParams panel = new DatabaseParams(host);
            // The panel is filled from the saved row before it joins the selected tab, as the
            // register does for an existing extraction.
            panel.SetParametersData(row);
            host.Tabs.SelectedTab.Controls.Add(panel);
            // Keeps the new panel above whatever the tab already holds.
            panel.BringToFront();
            Application.DoEvents();
            return panel;
        }

        protected static ExtracaoDataSet.FonteDeDadosRow Row(ExtracaoDataSet definition, bool isOrigin)
        {
            return ConnectorScreens.DataSource(definition, isOrigin);
        }

        /// <summary>
        /// Escolhe na lista de conexões a que começa pelo nome dado (com ou sem ".xml", como o servidor as der).
        /// </summary>
        protected static string Choose(ComboBox combo, string connection)
        {
            // Matches by prefix, so "origem" finds both "origem" and "origem.xml"; First throws
            // InvalidOperationException when nothing matches.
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
            // FindStringExact returns -1 when the item is missing, and SetSelected then throws
            // ArgumentOutOfRangeException.
            list.SetSelected(list.FindStringExact(item), true);
        }

        protected static string[] Fields(System.Data.DataTable fields)
        {
            // A row with Tabela "CLIENTE" and Campo "NOME" gives "CLIENTE.NOME".
            return fields.Rows.Cast<System.Data.DataRow>().Select(f => f["Tabela"] + "." + f["Campo"]).ToArray();
        }
    }

}
