/*
 * Checks the refusals the connector's screens make and the clean-up done when the wizard's query
 * type changes. Each test opens the host with Open(null), works the origin panel or its dialogs
 * first and then the origin wizard, and asserts on the last message recorded by the session's
 * message service, because a refusal shows up as that message plus a false or null result.
 * WizardOn, ShowWizard, ChooseQueryType and AddRelation carry the wizard steps the tests share.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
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
    /// Regras em que as telas se apoiam: o que recusam (sem conexão, sem tabela, sem join, SQL inválida, join repetido)
    /// e a troca do tipo de consulta no assistente.
    /// </summary>
    public class ScreenRuleTests : ScreenTest
    {
        [Fact]
        public void WithoutAConnectionOrATableThePanelAndTheWizardDoNotGoOn()
        {
            // The panel checks the connection file first and the table or view second, so the two
            // messages appear in that order as each gap is filled.
            CadastroHost host = Open(null);
            DatabaseParams panel = host.Panels[0];
            Assert.False(panel.ValidateParameters());
            Assert.Equal("É necessário informar o arquivo de conexão", LastMessage);
            Choose(Field<pwComboBox>(panel, "cmbFileConn"), "origem");
            Assert.False(panel.ValidateParameters());
            Assert.Equal("É necessário escolher uma tabela ou definir uma view.", LastMessage);
            Choose(Field<pwComboBox>(host.Panels[1], "cmbFileConn"), "destino");
            Drive<DatabaseChooseTable>(Field<pwButton>(host.Panels[1], "pwButton_BD_CriarView"), dialog =>
            {
                // Accepting with nothing selected shows a message and leaves DialogResult at None,
                // so the dialog stays open until Cancel closes it and Drive can return.
                Field<pwButton>(dialog, "pwButton_EscolhaDeTabela_Aceitar").PerformClick();
                Assert.Equal("É necessário selecionar uma tabela", LastMessage);
                Assert.Equal(DialogResult.None, dialog.DialogResult);
                Field<pwButton>(dialog, "pwButton_EscolhaDeTabela_Cancelar").PerformClick();
            });

            WizardHost wizard = ShowWizard(host);
            // The wizard refuses to leave the connection step without a connection file. Once one
            // is chosen, the table list step refuses to validate with no table checked.
            Assert.False(wizard.Advance());
            Assert.Equal("É necessário informar o arquivo de conexão.", LastMessage);
            Choose(Field<pwXComboBoxEdit>(wizard.ConnParams, "cmbFileConn"), "origem");
            Assert.True(wizard.Advance());
            Assert.False(wizard.ValidateCurrent());
            Assert.Equal("É necessário escolher pelo menos uma tabela.", LastMessage);
        }

        [Fact]
        public void WithoutAJoinTheViewDialogAndTheJoinStepDoNotGoOn()
        {
            CadastroHost host = Open(null);
            DatabaseParams panel = host.Panels[0];
            Choose(Field<pwComboBox>(panel, "cmbFileConn"), "origem");
            Drive<DatabaseCreateView>(Field<pwButton>(panel, "pwButton_BD_CriarView"), view =>
            {
                // Multiple-table mode with no join refuses Accept and keeps the view dialog
                // visible.
                Field<pwRadioButton>(view, "rbMultipleTables").Checked = true;
                Field<pwButton>(view, "pwButton_CriaçãoDeView_Aceitar").PerformClick();
                Assert.Equal("É necessário criar pelo menos um join.", LastMessage);
                Assert.True(view.Visible);
                Field<pwButton>(view, "pwButton_CriaçãoDeView_Cancelar").PerformClick();
            });

            // Query type 1 leads to the relationship step DatabaseConnJoinTables, which refuses to
            // validate with no relation added.
            WizardHost wizard = WizardOn(host, 1);
            Assert.IsType<DatabaseConnJoinTables>(wizard.Step);
            Assert.False(wizard.ValidateCurrent());
            Assert.Equal("É necessário criar pelo menos um relacionamento.", LastMessage);
        }

        [Fact]
        public void AnInvalidQueryIsRefusedWithTheDatabaseErrorAndAValidOneIsWritten()
        {
            CadastroHost host = Open(null);
            DatabaseParams panel = host.Panels[0];
            ExtracaoDataSet.FonteDeDadosRow row = Row(host.PanelDefinition, true);
            Choose(Field<pwComboBox>(panel, "cmbFileConn"), "origem");
            Drive<DatabaseCreateView>(Field<pwButton>(panel, "pwButton_BD_CriarView"), view =>
            {
                // Accept checks the query against the origin database, and the message carries the
                // database's error text, which names the missing table.
                Field<pwRadioButton>(view, "rbSQLQuery").Checked = true;
                Field<pwMemo>(view, "mSQLQuery").Text = "SELECT NOME FROM NAO_EXISTE";
                Field<pwButton>(view, "pwButton_CriaçãoDeView_Aceitar").PerformClick();
                Assert.StartsWith("Consulta SQL inválida. Ocorreu o seguinte erro: ", LastMessage);
                Assert.Contains("NAO_EXISTE", LastMessage);
                Field<pwMemo>(view, "mSQLQuery").Text = "SELECT NOME FROM CLIENTE";
                Field<pwButton>(view, "pwButton_CriaçãoDeView_Aceitar").PerformClick();
            });
            panel.GetParametersData(row);
            // A valid query is stored in BD_Tabela exactly as typed, and its fields are listed
            // under the CONSULTA_SQL prefix.
            Assert.Equal("SELECT NOME FROM CLIENTE", row.BD_Tabela);
            Assert.Equal(new[] { "CONSULTA_SQL.NOME" }, Fields(panel.GetFieldsList(row)));

            // Lower-case keywords and a table alias still give the plain column names ID and NOME.
            const string lowerCase = "select c.ID, c.NOME from CLIENTE c";
            row.BD_Tabela = lowerCase;
            Assert.Equal(new[] { "CONSULTA_SQL.ID", "CONSULTA_SQL.NOME" }, Fields(panel.GetFieldsList(row)));
            // Reopening with the row restores SQL mode and the query text exactly as stored.
            Drive<DatabaseCreateView>(Field<pwButton>(Reopen(host, row), "pwButton_BD_CriarView"), view =>
            {
                Assert.True(Field<pwRadioButton>(view, "rbSQLQuery").Checked);
                Assert.Equal(lowerCase, Field<pwMemo>(view, "mSQLQuery").Text);
                Field<pwButton>(view, "pwButton_CriaçãoDeView_Cancelar").PerformClick();
            });

            WizardHost wizard = WizardOn(host, 2);
            // The wizard's SQL step holds a DevExpress MemoEdit whose text is set through its
            // first inner control. pwXSimpleButton1 checks the query and reports the same
            // invalid-query message as the panel.
            MemoEdit query = Field<pwXMemoEdit>(Assert.IsType<DatabaseConnQuery>(wizard.Step), "memSql");
            query.Controls[0].Text = "SELECT NOME FROM NAO_EXISTE";
            Field<pwXSimpleButton>(wizard.Step, "pwXSimpleButton1").PerformClick();
            Assert.StartsWith("Consulta SQL inválida. Ocorreu o seguinte erro: ", LastMessage);
            query.Controls[0].Text = "SELECT NOME FROM CLIENTE";
            // ValidateCurrent writes the query into the origin row's BD_Tabela, and the field list
            // follows it, as on the panel.
            Assert.True(wizard.ValidateCurrent());
            Assert.Equal("SELECT NOME FROM CLIENTE", Row(host.WizardDefinition, true).BD_Tabela);
            Assert.Equal(new[] { "CONSULTA_SQL.NOME" }, Fields(wizard.ConnParams.GetFieldsList()));
            query.Controls[0].Text = "select c.ID, c.NOME from CLIENTE c";
            // Changing the text and validating again refreshes the field list to the new columns.
            Assert.True(wizard.ValidateCurrent());
            Assert.Equal(new[] { "CONSULTA_SQL.ID", "CONSULTA_SQL.NOME" }, Fields(wizard.ConnParams.GetFieldsList()));
        }

        [Fact]
        public void AJoinIsNotAddedTwice()
        {
            CadastroHost host = Open(null);
            DatabaseParams panel = host.Panels[0];
            Choose(Field<pwComboBox>(panel, "cmbFileConn"), "origem");
            Drive<DatabaseCreateView>(Field<pwButton>(panel, "pwButton_BD_CriarView"), view =>
            {
                Field<pwRadioButton>(view, "rbMultipleTables").Checked = true;
                // Adding the same join twice shows a message and keeps a single grid row.
                ScreenJobTests.AddJoin(view, "CLIENTE.ID", "PEDIDO.CLIENTE_ID");
                ScreenJobTests.AddJoin(view, "CLIENTE.ID", "PEDIDO.CLIENTE_ID");
                Assert.Equal("Este join já foi acrescentado e não pode ser repetido!", LastMessage);
                Assert.Equal(1, Field<pwDataGridView>(view, "pwDataGridView_Joins_Joins").Rows.Count);
                Field<pwButton>(view, "pwButton_CriaçãoDeView_Cancelar").PerformClick();
            });

            WizardHost wizard = WizardOn(host, 1);
            // The relationship step refuses the same relation twice but takes the reversed pair,
            // PEDIDO.PEDIDO_ID = CLIENTE.ID, as a new one. Both are stored as join rows in the
            // order they were added.
            AddRelation(wizard.Step);
            AddRelation(wizard.Step);
            Assert.Equal("Este relacionamento já foi acrescentado e não pode ser repetido.", LastMessage);
            AddRelation(wizard.Step, "PEDIDO", "PEDIDO_ID", "CLIENTE", "ID");
            Assert.Equal(new[] { "CLIENTE.ID = PEDIDO.CLIENTE_ID", "PEDIDO.PEDIDO_ID = CLIENTE.ID" },
                Row(host.WizardDefinition, true).GetJoinRows().Select(join => join.TabelaPK + "." + join.CampoPK + " = " + join.TabelaFK + "." + join.CampoFK));
        }

        [Fact]
        public void ChangingTheQueryTypeInTheWizardClearsTheChosenTablesAndJoins()
        {
            CadastroHost host = Open("assistente");
            // The row is fetched once, and the later asserts read it after the wizard has
            // rewritten it.
            ExtracaoDataSet.FonteDeDadosRow row = Row(host.WizardDefinition, true);
            WizardHost wizard = WizardOn(host, 0);
            pwXCheckedListBoxControl tables = Field<pwXCheckedListBoxControl>(wizard.Step, "clbTabelas");
            tables.SetItemChecked(tables.FindStringExact("CLIENTE"), true);
            // Validating the list step writes the checked table to BD_Tabela.
            Assert.True(wizard.ValidateCurrent());
            Assert.Equal("CLIENTE", row.BD_Tabela);

            wizard.GoBack();
            // Going back and switching to relationship mode clears the stored table when the next
            // step opens.
            ChooseQueryType(wizard, 1);
            Assert.True(wizard.Advance());
            Assert.True(row.IsBD_TabelaNull());
            AddRelation(wizard.Step);
            Assert.True(wizard.ValidateCurrent());

            wizard.GoBack();
            // Switching again, to SQL mode, drops the join rows added in relationship mode.
            ChooseQueryType(wizard, 2);
            Assert.True(wizard.Advance());
            Assert.Empty(row.GetJoinRows());
        }

        /// <summary>
        /// Assistente de origem na sua aba, com a conexão de origem e o tipo de consulta dado, na etapa seguinte.
        /// </summary>
        static WizardHost WizardOn(CadastroHost host, int queryType)
        {
            // Advance must succeed, so a refused step fails the test here rather than in the
            // caller.
            WizardHost wizard = ShowWizard(host);
            Choose(Field<pwXComboBoxEdit>(wizard.ConnParams, "cmbFileConn"), "origem");
            ChooseQueryType(wizard, queryType);
            Assert.True(wizard.Advance());
            return wizard;
        }

        static WizardHost ShowWizard(CadastroHost host)
        {
            WizardHost wizard = host.Wizards[0];
            host.Tabs.SelectedTab = (TabPage)wizard.Parent;
            // Pending window messages are processed so the tab change takes effect before the
            // wizard's controls are used.
            Application.DoEvents();
            return wizard;
        }

        /// <summary>
        /// Clique na opção (0 lista, 1 relacionamento, 2 consulta SQL) do tipo de consulta.
        /// </summary>
        static void ChooseQueryType(WizardHost wizard, int queryType)
        {
            // The radio buttons are children of the group's first child control, in option order,
            // so queryType indexes into them; checking one selects that option.
            RadioGroup types = Field<pwXRadioGroup>(wizard.ConnParams, "rdgTipoConsulta");
            ((RadioButton)types.Controls[0].Controls[queryType]).Checked = true;
        }

        /// <summary>
        /// A tabela e o campo PK e FK dados (CLIENTE.ID = PEDIDO.CLIENTE_ID se omitidos) nos combos da etapa de
        /// relacionamento e "Adicionar".
        /// </summary>
        static void AddRelation(object step, string tablePK = "CLIENTE", string fieldPK = "ID", string tableFK = "PEDIDO", string fieldFK = "CLIENTE_ID")
        {
            // The table comes before the field on each side, and both sides before
            // pwXSimpleButton1, which adds the relation.
            Choose(Field<pwXComboBoxEdit>(step, "cmbTabelasPK"), tablePK);
            Choose(Field<pwXComboBoxEdit>(step, "cmbCamposPK"), fieldPK);
            Choose(Field<pwXComboBoxEdit>(step, "cmbTabelasFK"), tableFK);
            Choose(Field<pwXComboBoxEdit>(step, "cmbCamposFK"), fieldFK);
            Field<pwXSimpleButton>(step, "pwXSimpleButton1").PerformClick();
        }
    }
}
