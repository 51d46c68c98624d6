/*
 * Runs the database connector's screens through whole jobs on the example cadastro host. Each test
 * opens the host in a mode ("painel", "assistente" or "execucao"), sets designer controls reached
 * with Field, and checks what lands in the FonteDeDados row, its join rows or the job parameters.
 * Modal dialogs are driven with Drive, which clicks the opener and runs the callback from
 * Application.Idle once the dialog is visible. The callback closes the dialog with its accept or
 * cancel button so the click can return. Messages the screens show are read back through
 * LastMessage.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zallavel.Software.ETL.EXT.Common.Connectors.Database;
using Zallavel.Software.ETL.EXT.Common.Connectors.Database.UserControls;
using Zallavel.Software.ETL.EXT.Common.Extracao;
using Zallavel.Software.ETL.EXT.Examples;
using Zallavel.Software.Framework.Windows.Classes.Components;
using Zallavel.Software.Framework.Windows.Classes.Components.DevExpress;

namespace Zallavel.ETL.Tests
{
    /// <summary>
    /// Cada tela do conector num trabalho completo, sobre a linha FonteDeDados que o cadastro do exemplo lhe dá.
    /// </summary>
    public class ScreenJobTests : ScreenTest
    {
        [Fact]
        public void ThePanelTestsTheChosenConnectionAndWritesReadsAndClearsTheRow()
        {
            // Panels[0] with Row(..., true) is the origin side; Panels[1] with false is the
            // destination side, as in the destination-table test.
            CadastroHost host = Open("painel");
            DatabaseParams panel = host.Panels[0];
            ExtracaoDataSet.FonteDeDadosRow row = Row(host.PanelDefinition, true);
            pwComboBox connections = Field<pwComboBox>(panel, "cmbFileConn");
            // The connection combo is expected to hold exactly two entries. Choose returns the
            // chosen value, which the row must later hold in BD_ConnectionFile.
            Assert.Equal(2, connections.Items.Count);
            string origin = Choose(connections, "origem");
            Field<pwButton>(panel, "pwButton_BD_TestarConexao").PerformClick();
            // The connection test reports success through the session's message service, so the
            // last recorded message is the proof.
            Assert.Equal("Conexão realizada com sucesso", LastMessage);

            // Batch control and its GUID field are set on the panel before the view dialog opens,
            // and they come back as BD_ControleLote and BD_GUIDField.
            Field<pwCheckBox>(panel, "cbxControleLote").Checked = true;
            Field<pwLabelEdit>(panel, "edtCampoGUID").InternalEdit.Text = "LOTE";
            Drive<DatabaseCreateView>(Field<pwButton>(panel, "pwButton_BD_CriarView"), view =>
            {
                // Single-table mode with CLIENTE and Distinct. Accepting closes the dialog and
                // leaves the choice on the panel for GetParametersData.
                Field<pwRadioButton>(view, "rbOneTable").Checked = true;
                Select(Field<pwListBox>(view, "pwListBox_Origem_Tabelas"), "CLIENTE");
                Field<pwCheckBox>(view, "cbDistinct").Checked = true;
                Field<pwButton>(view, "pwButton_CriaçãoDeView_Aceitar").PerformClick();
            });
            Assert.True(panel.ValidateParameters());
            panel.GetParametersData(row);

            // Five columns are read by name in one call, so the expected array follows the order
            // of the column names.
            Assert.Equal(new object[] { origin, "CLIENTE", true, true, "LOTE" },
                new[] { "BD_ConnectionFile", "BD_Tabela", "BD_Distinct", "BD_ControleLote", "BD_GUIDField" }.Select(c => row[c]));
            // Fields are qualified as TABLE.COLUMN, in the table's column order.
            Assert.Equal(new[] { "CLIENTE.ID", "CLIENTE.NOME" }, Fields(panel.GetFieldsList(row)));

            // Clearing nulls the connection and table and resets batch control. Pushing the
            // cleared row back unchecks the box, and validation then fails.
            panel.ClearParametersData(row);
            Assert.True(row.IsBD_ConnectionFileNull() && row.IsBD_TabelaNull() && !row.BD_ControleLote);
            panel.SetParametersData(row);
            Assert.False(Field<pwCheckBox>(panel, "cbxControleLote").Checked);
            Assert.False(panel.ValidateParameters());

            // The table and GUID field alone in the row are enough for validation here. The GUID
            // text is shown even though BD_ControleLote is still false.
            row.BD_Tabela = "PEDIDO";
            row.BD_GUIDField = "LOTE_PEDIDO";
            panel.SetParametersData(row);
            Assert.Equal("LOTE_PEDIDO", Field<pwLabelEdit>(panel, "edtCampoGUID").InternalEdit.Text);
            Assert.True(panel.ValidateParameters());

            // A table name qualified with SQLite's main schema must come through unchanged after
            // reopening the panel and cancelling the view dialog.
            row.BD_ConnectionFile = origin;
            row.BD_Tabela = "main.PEDIDO";
            DatabaseParams reopened = Reopen(host, row);
            Drive<DatabaseCreateView>(Field<pwButton>(reopened, "pwButton_BD_CriarView"),
                view => Field<pwButton>(view, "pwButton_CriaçãoDeView_Cancelar").PerformClick());
            reopened.GetParametersData(row);
            Assert.Equal("main.PEDIDO", row.BD_Tabela);
        }

        [Fact]
        public void TheViewDialogBuildsAJoinFromTheColumnsOfTheSourceTables()
        {
            CadastroHost host = Open("painel");
            DatabaseParams panel = host.Panels[0];
            ExtracaoDataSet.FonteDeDadosRow row = Row(host.PanelDefinition, true);
            Choose(Field<pwComboBox>(panel, "cmbFileConn"), "origem");
            Drive<DatabaseCreateView>(Field<pwButton>(panel, "pwButton_BD_CriarView"), view =>
            {
                Field<pwRadioButton>(view, "rbMultipleTables").Checked = true;
                AddJoin(view, "CLIENTE.ID", "PEDIDO.CLIENTE_ID");
                AddJoin(view, "PEDIDO.PEDIDO_ID", "CLIENTE.ID");
                DataGridView joins = Field<pwDataGridView>(view, "pwDataGridView_Joins_Joins");
                // Making a cell of row 1 current selects the second join, PEDIDO.PEDIDO_ID =
                // CLIENTE.ID, for Remover, so the row left is the first one, with CLIENTE as its
                // PK table.
                joins.CurrentCell = joins.Rows[1].Cells["Tipo"];
                Field<pwButton>(view, "pwButton_Joins_Remover").PerformClick();
                Assert.Equal("CLIENTE", joins.Rows.Cast<DataGridViewRow>().Single().Cells["TabelaPK"].Value);
                Field<pwButton>(view, "pwButton_Joins_RemoverTodos").PerformClick();
                Assert.Equal(0, joins.Rows.Count);
                AddJoin(view, "CLIENTE.ID", "PEDIDO.CLIENTE_ID");
                Field<pwButton>(view, "pwButton_CriaçãoDeView_Aceitar").PerformClick();
            });
            panel.GetParametersData(row);

            // The single join row keeps the join type text and both sides.
            ExtracaoDataSet.JoinRow join = row.GetJoinRows().Single();
            Assert.Equal("Inner Join CLIENTE.ID = PEDIDO.CLIENTE_ID",
                string.Format("{0} {1}.{2} = {3}.{4}", join.Tipo, join.TabelaPK, join.CampoPK, join.TabelaFK, join.CampoFK));
            // A view defined by joins writes no table name, and its field list covers CLIENTE's
            // columns and then PEDIDO's.
            Assert.True(row.IsBD_TabelaNull());
            Assert.Equal(new[] { "CLIENTE.ID", "CLIENTE.NOME", "PEDIDO.PEDIDO_ID", "PEDIDO.CLIENTE_ID", "PEDIDO.VALOR" },
                Fields(panel.GetFieldsList(row)));
        }

        [Fact]
        public void TheTableDialogListsTheDestinationTablesAndWritesTheChosenOnes()
        {
            CadastroHost host = Open("painel");
            // Panels[1] is the destination panel, whose view button opens DatabaseChooseTable
            // instead of DatabaseCreateView.
            DatabaseParams panel = host.Panels[1];
            ExtracaoDataSet.FonteDeDadosRow row = Row(host.PanelDefinition, false);
            Choose(Field<pwComboBox>(panel, "cmbFileConn"), "destino");
            Drive<DatabaseChooseTable>(Field<pwButton>(panel, "pwButton_BD_CriarView"), dialog =>
            {
                ListBox tables = Field<pwListBox>(dialog, "pwListBox_EscolhaDeTabela");
                Assert.Equal(new[] { "CLIENTE_SP", "PEDIDO_CLIENTE" }, tables.Items.Cast<object>().Select(tables.GetItemText));
                Select(tables, "CLIENTE_SP");
                Select(tables, "PEDIDO_CLIENTE");
                Field<pwButton>(dialog, "pwButton_EscolhaDeTabela_Aceitar").PerformClick();
            });
            panel.GetParametersData(row);
            // Several chosen tables are stored as one comma-separated string with no spaces.
            Assert.Equal("CLIENTE_SP,PEDIDO_CLIENTE", row.BD_Tabela);

            // Reopening the dialog shows both stored tables selected.
            Drive<DatabaseChooseTable>(Field<pwButton>(panel, "pwButton_BD_CriarView"), dialog =>
            {
                Assert.Equal(2, Field<pwListBox>(dialog, "pwListBox_EscolhaDeTabela").SelectedItems.Count);
                Field<pwButton>(dialog, "pwButton_EscolhaDeTabela_Cancelar").PerformClick();
            });
        }

        [Fact]
        public void TheWizardGoesFromTheConnectionToTheCheckedTablesAndListsTheirFields()
        {
            CadastroHost host = Open("assistente");
            // Wizards[0] is the origin wizard and the other one is the destination wizard. Each
            // wizard's tab is selected before its controls are used.
            foreach (WizardHost wizard in host.Wizards)
            {
                bool isOrigin = wizard == host.Wizards[0];
                host.Tabs.SelectedTab = (TabPage)wizard.Parent;
                string connection = Choose(Field<pwXComboBoxEdit>(wizard.ConnParams, "cmbFileConn"), isOrigin ? "origem" : "destino");
                // With no query type chosen, Advance leads from the connection step to the table
                // list step DatabaseConnListTable.
                Assert.True(wizard.Advance());
                pwXCheckedListBoxControl tables = Field<pwXCheckedListBoxControl>(Assert.IsType<DatabaseConnListTable>(wizard.Step), "clbTabelas");
                string[] chosen = isOrigin ? new[] { "CLIENTE", "PEDIDO" } : new[] { "CLIENTE_SP", "PEDIDO_CLIENTE" };
                foreach (string table in chosen)
                    tables.SetItemChecked(tables.FindStringExact(table), true);
                // The label lists the checked tables separated by commas and may end in one, which
                // TrimEnd removes before Split.
                Assert.Equal(chosen, Field<pwLabelEdit>(wizard.Step, "lbeTabSelect").LabelText.TrimEnd(',').Split(','));
                // Save returns null when the host refuses to save, as in the run-parameter test,
                // so a non-null result means the wizard's values were written.
                Assert.NotNull(host.Save());

                ExtracaoDataSet.FonteDeDadosRow row = Row(host.WizardDefinition, isOrigin);
                // BD_Tipo is expected as the string "1" for this table-list query, with the tables
                // joined by commas.
                Assert.Equal(new[] { connection, "1", string.Join(",", chosen) }, new[] { row.BD_ConnectionFile, row.BD_Tipo, row.BD_Tabela });
            }
            Assert.Equal(new[] { "CLIENTE.ID", "CLIENTE.NOME", "PEDIDO.PEDIDO_ID", "PEDIDO.CLIENTE_ID", "PEDIDO.VALOR" },
                Fields(host.Wizards[0].ConnParams.GetFieldsList()));

            // Writing main-qualified names into the row and re-entering the table step still
            // checks both tables, so the qualified names match the plain list entries.
            Row(host.WizardDefinition, true).BD_Tabela = "main.CLIENTE,main.PEDIDO";
            host.Wizards[0].GoBack();
            Assert.True(host.Wizards[0].Advance());
            Assert.Equal(2, Field<pwXCheckedListBoxControl>(host.Wizards[0].Step, "clbTabelas").CheckedItems.Count);
        }

        [Fact]
        public void TheRunParametersTakeTheSourceAndDestinationConnections()
        {
            CadastroHost host = Open("execucao");
            // With no origin connection chosen, Save is refused and the origin message is shown.
            Assert.Null(host.Save());
            Assert.Equal("Necessário informar a conexão com o Banco de Dados de origem", LastMessage);

            string origin = Choose(Field<pwComboBox>(host.JobConnParams[0], "cmbConnections"), "origem");
            string destination = Choose(Field<pwComboBox>(host.JobConnParams[1], "cmbConnections"), "destino");
            Assert.NotNull(host.Save());
            // The chosen connections end up as the job parameters ConnectionSource and
            // ConnectionDest.
            Assert.Equal(origin, host.JobConnParams[0].JobParameters.FindParam("ConnectionSource").Value);
            Assert.Equal(destination, host.JobConnParams[1].JobParameters.FindParam("ConnectionDest").Value);

            // Index 0 counts as no connection: going back to it makes Save fail again with the
            // same message.
            Field<pwComboBox>(host.JobConnParams[0], "cmbConnections").SelectedIndex = 0;
            Assert.Null(host.Save());
            Assert.Equal("Necessário informar a conexão com o Banco de Dados de origem", LastMessage);
        }

        /// <summary>
        /// "PK &gt;&gt;" e "FK &gt;&gt;" com a tabela e o campo escolhidos nas listas, Inner Join, "Adicionar".
        /// </summary>
        internal static void AddJoin(DatabaseCreateView view, string primaryKey, string foreignKey)
        {
            // Each side must be TABLE.FIELD: Split('.') takes the table from part 0 and the field
            // from part 1, and the comparison with primaryKey picks the PK or FK button.
            foreach (string side in new[] { primaryKey, foreignKey })
            {
                Select(Field<pwListBox>(view, "pwListBox_Origem_Tabelas"), side.Split('.')[0]);
                Select(Field<pwListBox>(view, "pwListBox_Origem_Campos"), side.Split('.')[1]);
                Field<pwButton>(view, side == primaryKey ? "pwButton_Joins_PK" : "pwButton_Joins_FK").PerformClick();
            }
            // This combo's text becomes the Tipo later read from the join row.
            Field<pwComboBox>(view, "pwComboBox_Joins_TipoDeJoin").SelectedItem = "Inner Join";
            Field<pwButton>(view, "pwButton_Joins_Adicionar").PerformClick();
        }
    }
}
