/*
 * Lets the user pick one or more tables from a database connection and returns them as one
 * comma-separated string. The caller sets ConnectionFile, and optionally TableName, before the
 * form loads. On Load the schema rows are bound to the list box through their TABLE_NAME column,
 * and any names already in TableName are preselected. Confirming rewrites TableName from the
 * current selection and sets DialogResult to OK. Cancelling, or a failure while loading, sets
 * Cancel.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Zallavel.Software.Framework.Windows.Forms.Components;
using Zallavel.Software.Framework.Windows.Classes.Classes;
using Zallavel.Software.ETL.EXT.Common.Extracao;

namespace Zallavel.Software.ETL.EXT.Common.Connectors.Database
{
    public partial class DatabaseChooseTable : Zallavel.Software.Framework.Windows.Forms.BaseForms.TitleBasicTransaction
    {
        #region Propriedades

        /// <summary>
        /// Holds names joined by commas, for example "A,B"; Load reads this format and the OK
        /// handler writes it.
        /// </summary>
        private string _tableName;
        public string TableName
        {
            get { return _tableName; }
            set { _tableName = value; }
        }

        private string _connectionFile;
        public string ConnectionFile
        {
            get { return _connectionFile; }
            set { _connectionFile = value; }
        }

        #endregion

        public DatabaseChooseTable()
        {
            InitializeComponent();
        }

        void EscolhaDeTabela_Activated(object sender, EventArgs e)
        {
            // Centers the form on the primary screen's working area each time it is activated,
            // e.g. (1920 - 692) / 2 = 614.
            this.Left = (Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2;
            this.Top = (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2;
        }

        private void EscolhaDeTabela_Load(object sender, EventArgs e)
        {
            try
            {
                // Enum.Parse throws if the connection's type text names no ETLDatabaseType member,
                // which sends control to the catch below.
                ETLDatabaseType dbType = (ETLDatabaseType)Enum.Parse(typeof(ETLDatabaseType), ETLDataUtils.GetDatabaseTypeFromConnection(base.WindowsProcTools, _connectionFile));
                string dbName = ETLDataUtils.GetDatabaseNameFromConnection(base.WindowsProcTools, _connectionFile);

                DataTable dt = ETLDataUtils.GetDatabaseSchema(
                    base.WindowsProcTools,
                    _connectionFile,
                    string.Empty);
                pwListBox_EscolhaDeTabela.DataSource = dt;
                pwListBox_EscolhaDeTabela.DisplayMember = "TABLE_NAME";

                // Marca os valores da cadeia de caracteres enviada
                pwListBox_EscolhaDeTabela.MultiColumn = true;
                pwListBox_EscolhaDeTabela.SelectionMode = SelectionMode.MultiSimple;
                // With the designer width of 640 this gives 320 - 100 = 220 pixels per column.
                pwListBox_EscolhaDeTabela.ColumnWidth = (pwListBox_EscolhaDeTabela.Width / 2) - 100;

                pwListBox_EscolhaDeTabela.SelectedIndices.Clear();
                if (_tableName != string.Empty)
                {
                    // Each comma-separated part is matched against the displayed text exactly, so
                    // spaces after the commas are part of the name.
                    foreach (string name in _tableName.Split(','))
                    {
                        pwListBox_EscolhaDeTabela.SelectedIndices.Add(
                            pwListBox_EscolhaDeTabela.FindStringExact(name));
                    }
                }

            }
            catch (Exception ex)
            {
                WindowsProcTools.ShowMessage(
                    "Erro na conexão" + Environment.NewLine +
                    "Detalhes: " + ex.Message + Environment.NewLine +
                    "Verifique os dados e tente novamente." + Environment.NewLine +
                    "A abertura desta tela será abortada.", MessageType.Error);
                // Setting DialogResult here ends a modally shown dialog with Cancel before the
                // user can choose.
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void pwButton_EscolhaDeTabela_Aceitar_Click(object sender, EventArgs e)
        {
            // Guards against an empty selection, since TableName would otherwise become empty.
            if (pwListBox_EscolhaDeTabela.SelectedItems.Count == 0)
            {
                WindowsProcTools.ShowMessage("É necessário selecionar uma tabela", MessageType.Error);
                pwListBox_EscolhaDeTabela.Focus();
                return;
            }

            _tableName = string.Empty;

            foreach (object itemChecked in pwListBox_EscolhaDeTabela.SelectedItems)
            {
                string name = pwListBox_EscolhaDeTabela.GetItemText(itemChecked);
                // Joins the selected names in list order, e.g. A then B gives "A,B".
                if (_tableName == string.Empty)
                    _tableName = name;
                else
                    _tableName = string.Format("{0},{1}", _tableName, name);
            }

            this.DialogResult = DialogResult.OK;
        }

        private void pwButton_EscolhaDeTabela_Cancelar_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void pwListBox_EscolhaDeTabela_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps OK disabled until at least one table is selected, matching its disabled start
            // state.
            pwButton_EscolhaDeTabela_Aceitar.Enabled = (pwListBox_EscolhaDeTabela.SelectedItems.Count > 0);
        }

        public override string GetTransactionDescription()
        {
            return "Escolha de tabela";
        }
    }
}
