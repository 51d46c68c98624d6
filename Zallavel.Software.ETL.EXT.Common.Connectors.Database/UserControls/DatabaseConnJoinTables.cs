/*
 * Lets the user define joins between tables reached through the current data source's database
 * connection and stores each one as a Join row under the selected FonteDeDados row. InitControl
 * binds bdsFonteDados to the stage dataset, filters it by connector position and takes its current
 * row. For Oracle it shows the schema panel and fills the schemas; for any other database it loads
 * the tables at once. Picking a schema reloads both table combos, and picking a table loads its
 * columns into the matching field combo. The Add button checks the four combos, rejects duplicates
 * and appends a row through bdsJoin, and ValidateParameters requires at least one join.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Zallavel.Software.Framework.Windows.Forms.Components;

using Zallavel.Software.ETL.EXT.Common.Extracao;
using Zallavel.Software.ETL.EXT.Common.Connectors.Database.Properties;

using Zallavel.Software.ETL.EXT.Common.Extracao.UserControls;
using Zallavel.Software.Framework.Windows.Forms;
using DevExpress.XtraEditors;

namespace Zallavel.Software.ETL.EXT.Common.Connectors.Database.UserControls
{
    public partial class DatabaseConnJoinTables : BaseWizard
    {
        #region " Atributos "

        /// <summary>
        /// Fixed at construction. It decides the source/target filter on data sources and whether
        /// SetCurrentSchema looks for a schema prefix in existing joins.
        /// </summary>
        private ConnectorPosition _position;
        /// <summary>
        /// Set in InitControl from bdsFonteDados.Current. The loaders and the Add button read its
        /// connection file and join rows, so InitControl must run before any of them.
        /// </summary>
        private ExtracaoDataSet.FonteDeDadosRow _currentDataRow;

        /// <summary>
        /// True while loaders fill the combos; only cmbSchema_SelectedValueChanged checks it, so
        /// schema events raised during a load are ignored.
        /// </summary>
        private bool isLoading;

        #endregion

        #region " Construtor "

        public DatabaseConnJoinTables(ConnectorPosition position)
        {
            // The comma-separated list splits into seven join type names that become the choices
            // of the editor bound to the grid's Tipo column.
            InitializeComponent();
            _position = position;
            // Adiciona os tipo de JOIN disponíveis no combo do tipo
            rpcTipoRelac.Items.AddRange("Inner Join,Left Inner Join,Right Inner Join,Left Outer Join,Right Outer Join,Cross Join,Full Outer Join".Split(",".ToCharArray()));
        }

        #endregion

        #region " Métodos "

        /// <summary>
        /// Valida os dados informados pelo usuário na aba de seleção de tabelas.
        /// </summary>
        /// <returns>Se os dados são válidos retorna true, caso contrário false.</returns>
        public override bool ValidateParameters()
        {
            // bdsJoin is a child binding of bdsFonteDados through the FonteDeDadosJoin member, so
            // this counts only the joins of the current data source.
            if (bdsJoin.Count == 0)
            {
                WindowsProcTools.ShowMessage(Properties.Resources.InfRelation, MessageType.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Pega a linha atualmente selecionada pelo usuário a partr do datasource.
        /// </summary>
        /// <returns>Retorna a linha correspondente no datasource.</returns>
        private ExtracaoDataSet.FonteDeDadosRow GetCurrentRow()
        {
            // Requires bdsFonteDados to have a current item that wraps a FonteDeDadosRow.
            return ((bdsFonteDados.Current as System.Data.DataRowView).Row as ExtracaoDataSet.FonteDeDadosRow);
        }

        /// <summary>
        /// Inicializa o controle
        /// </summary>
        public override void InitControl()
        {
            base.InitControl();
            // Replaces the designer binding to bdsEtapa with the stage dataset, so the filter and
            // DataMember below must be set after this.
            bdsFonteDados.DataSource = DataSourceStage;
            bdsFonteDados.DataMember = Properties.Resources.TabelaFonteDeDados;
            // Filtra as fontes de dados por posição fonte origem ou de destino
            bdsFonteDados.Filter = string.Format(Properties.Resources.SourceTarget, _position == ConnectorPosition.Source);
            // Determina o DataMember com os relacionamentos
            bdsJoin.DataMember = Properties.Resources.FonteDeDadosJoin;

            // Read only after the filter is applied, so the row is the current data source that
            // matches this position.
            _currentDataRow = GetCurrentRow();

            // The connection's database type comes back as text and is parsed into the enum;
            // Enum.Parse throws if the text names no member.
            ETLDatabaseType dbType = (ETLDatabaseType)Enum.Parse(typeof(ETLDatabaseType),
                ETLDataUtils.GetDatabaseTypeFromConnection(WindowsProcTools, _currentDataRow.BD_ConnectionFile));

            ClearTables();

            // Limpa os schemas
            cmbSchema.Properties.Items.Clear();
            cmbSchema.EditValue = null;

            // Only Oracle gets a schema picker. There the tables load through
            // cmbSchema_SelectedValueChanged once a schema is selected; elsewhere the schema stays
            // empty and tables load now.
            if (dbType == ETLDatabaseType.Oracle)
            {
                pnlSchema.Visible = true;
                SetSchema();
            }
            else
            {
                pnlSchema.Visible = false;
                LoadSchemaTables();
            }
        }

        /// <summary>
        /// Carrega as tabelas do schema selecionado.
        /// </summary>
        private void LoadSchemaTables()
        {
            // Stays empty unless a schema item is selected, which is always the case for
            // non-Oracle connections since their schema combo has no items.
            string schema = string.Empty;
            if (cmbSchema.Properties.Items.Count > 0 && cmbSchema.SelectedIndex != -1)
                schema = cmbSchema.EditValue.ToString();

            ClearTables();

            // The try/finally restores the flag and cursor even if the schema lookup throws; the
            // exception itself is not caught here and reaches the caller.
            isLoading = true;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                System.Data.DataTable dtTables;
                // Offline, the table list is empty, so both table combos end up with no items.
                if (!WorkOffLine)
                    dtTables = ETLDataUtils.GetDatabaseSchema(WindowsProcTools, _currentDataRow.BD_ConnectionFile, schema);
                else
                    dtTables = SetDataOffLine();

                // The same table names feed both the PK and the FK combo.
                SetDataSource(dtTables, Properties.Resources.TABLE_NAME, cmbTabelasPK, cmbTabelasFK);
            }
            finally
            {
                isLoading = false;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Builds an empty table with only the TABLE_NAME column, which is the column SetDataSource
        /// reads.
        /// </summary>
        private System.Data.DataTable SetDataOffLine()
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add(Properties.Resources.TABLE_NAME);
            return dt;
        }

        /// <summary>
        /// Carrega as colunas da tabela selecionada.
        /// </summary>
        /// <param name="cmbTables">ComboBox contendo as tabelas disponíveis.</param>
        /// <param name="cmbColumns">ComboBox que deverá apresentar as colunas da tabela selecionada.</param>
        private void LoadTableColumns(DevExpress.XtraEditors.ComboBoxEdit cmbTables, DevExpress.XtraEditors.ComboBoxEdit cmbColumns)
        {
            // The field combo is cleared first, so a blank table selection or a failed lookup
            // leaves it empty.
            cmbColumns.Properties.Items.Clear();
            cmbColumns.EditValue = null;

            // A null or empty table value, for example after ClearTables, loads nothing.
            if ((cmbTables.EditValue != null && !String.IsNullOrEmpty(cmbTables.EditValue.ToString())))
            {
                string table = cmbTables.EditValue.ToString();
                try
                {
                    ETLDatabaseType dbType = (ETLDatabaseType)Enum.Parse(typeof(ETLDatabaseType),
                                ETLDataUtils.GetDatabaseTypeFromConnection(WindowsProcTools, _currentDataRow.BD_ConnectionFile));
                    string schema = string.Empty;
                    if (cmbSchema.Properties.Items.Count > 0 && cmbSchema.SelectedIndex != -1)
                        schema = cmbSchema.EditValue.ToString();

                    isLoading = true;
                    Cursor.Current = Cursors.WaitCursor;
                    try
                    {
                        System.Data.DataTable dtSchema =
                            ETLDataUtils.GetTableSchema(WindowsProcTools, _currentDataRow.BD_ConnectionFile, table, schema);

                        SetDataSource(dtSchema, Properties.Resources.COLUMN_NAME, cmbColumns);
                    }
                    finally
                    {
                        isLoading = false;
                        Cursor.Current = Cursors.Default;
                    }
                    // Reset after filling so no column is preselected.
                    cmbColumns.EditValue = null;
                }
                catch (Exception ex)
                {
                    // Lookup errors are shown as a warning instead of propagating; the inner
                    // finally has already restored the flag and the cursor.
                    WindowsProcTools.ShowMessage(string.Format(Properties.Resources.TableSchemaError, ex.Message), MessageType.Warning);
                }
            }
        }

        /// <summary>
        /// Seta o DataSource
        /// </summary>
        /// <param name="dtTables">DataTable contendo as tabelas ou colunas</param>
        /// <param name="cmbTabelas">ComboBox onde serão exibidos os schemas, tabelas ou colunas</param>
        private void SetDataSource(System.Data.DataTable dtTables, string columnName, params DevExpress.XtraEditors.ComboBoxEdit[] cmbTabelas)
        {
            // Each row's value is appended to every combo given. For example, three table rows and
            // two combos give each combo three items. Items are never cleared here, so callers
            // clear first.
            if (cmbTabelas.Length > 0)
            {
                foreach (System.Data.DataRow row in dtTables.Rows)
                {
                    foreach (DevExpress.XtraEditors.ComboBoxEdit cmbTabela in cmbTabelas)
                        cmbTabela.Properties.Items.Add(row[columnName].ToString());
                }
            }
        }

        /// <summary>
        /// Limpa as seleções dos combos de tabelas e campos associados
        /// </summary>
        private void ClearTables()
        {
            // Selections are reset before the item lists are emptied.
            cmbTabelasPK.EditValue = null;
            cmbTabelasFK.EditValue = null;
            cmbCamposPK.EditValue = null;
            cmbCamposFK.EditValue = null;

            cmbTabelasPK.Properties.Items.Clear();
            cmbTabelasFK.Properties.Items.Clear();
            cmbCamposPK.Properties.Items.Clear();
            cmbCamposFK.Properties.Items.Clear();
        }

        private void cmbSchema_SelectedValueChanged(object sender, EventArgs e)
        {
            // Evento inibido durante o processo de carga dos combos.
            if (isLoading) return;
            // Clears even when the schema becomes empty, leaving the table combos empty until
            // another schema is chosen.
            ClearTables();
            if (cmbSchema.EditValue != null && !String.IsNullOrEmpty(cmbSchema.EditValue.ToString()))
                LoadSchemaTables();
        }

        private void SetSchema()
        {
            // The name column is chosen per row: USER_NAME when the result has it, otherwise NAME.
            System.Data.DataTable dtSchemas = ETLDataUtils.GetSchemas(WindowsProcTools, _currentDataRow.BD_ConnectionFile);
            foreach (System.Data.DataRow row in dtSchemas.Rows)
            {
                // No Oracle o nome do schema é USER_NAME, nas demais pode ser NAME apenas
                string columnName = Properties.Resources.NAME;
                if (dtSchemas.Columns.Contains(Properties.Resources.USER_NAME))
                    columnName = Properties.Resources.USER_NAME;

                cmbSchema.Properties.Items.Add(row[columnName]);
            }
            // Caso possua algo no nome da tabela Fonte (Source -> FONT.TABELA),
            // pega o schema e seleciona a opção
            SetCurrentSchema();
        }

        /// <summary>
        /// Seta o schema atual caso exista a identificação dele no nome da tabela.
        /// </summary>
        private void SetCurrentSchema()
        {
            // Only for the source position, the text before the first dot of the first join's
            // TabelaPK becomes the schema. For example, "HR.EMPLOYEES" gives "HR", and it is
            // selected only if the schema combo lists it.
            string schema = string.Empty;
            // Caso seja origem valida se a tabela usa o schema.
            if (_position == ConnectorPosition.Source)
            {
                foreach (ExtracaoDataSet.JoinRow row in _currentDataRow.GetJoinRows())
                {
                    if (!row.IsTabelaPKNull() && row.TabelaPK.Contains('.'))
                    {
                        int start = row.TabelaPK.IndexOf('.');
                        schema = row.TabelaPK.Substring(0, start++);
                        break;
                    }
                }
            }

            if (!string.IsNullOrEmpty(schema))
            {
                if (cmbSchema.Properties.Items.Contains(schema))
                {
                    cmbSchema.EditValue = schema;
                    if (_position == ConnectorPosition.Target) cmbSchema.Enabled = false;
                }
            }
        }

        private void cmbTabelasPK_SelectedValueChanged(object sender, EventArgs e)
        {
            // Shared by both table combos; the sender picks which field combo to refill.
            if (sender == cmbTabelasPK)
                LoadTableColumns(cmbTabelasPK, cmbCamposPK);
            else if (sender == cmbTabelasFK)
                LoadTableColumns(cmbTabelasFK, cmbCamposFK);
        }

        private void pwXSimpleButton1_Click(object sender, EventArgs e)
        {
            // Short-circuits at the first invalid combo, which shows a message and takes focus.
            if (ValidInformation(cmbTabelasPK)
                && ValidInformation(cmbTabelasFK)
                && ValidInformation(cmbCamposPK)
                && ValidInformation(cmbCamposFK))
            {
                // The duplicate check compares all four values, with tables in the schema-prefixed
                // form that is also stored.
                if (_currentDataRow.GetJoinRows().Where(row => row.TabelaPK == GetTableWithSchema(cmbTabelasPK)
                        && row.TabelaFK == GetTableWithSchema(cmbTabelasFK)
                        && row.CampoPK == cmbCamposPK.EditValue.ToString()
                        && row.CampoFK == cmbCamposFK.EditValue.ToString()).Count() > 0)
                {
                    WindowsProcTools.ShowMessage(Properties.Resources.SameRelation, MessageType.Warning);
                    cmbTabelasPK.Focus();
                }
                else
                {
                    // AddNew on the child binding creates the join under the current data source.
                    // The join type defaults to "Inner Join".
                    ExtracaoDataSet.JoinRow joinRow = (bdsJoin.AddNew() as System.Data.DataRowView).Row as ExtracaoDataSet.JoinRow;
                    joinRow.Tipo = "Inner Join";
                    joinRow.TabelaPK = GetTableWithSchema(cmbTabelasPK);
                    joinRow.TabelaFK = GetTableWithSchema(cmbTabelasFK);
                    joinRow.CampoPK = cmbCamposPK.EditValue.ToString();
                    joinRow.CampoFK = cmbCamposFK.EditValue.ToString();

                    // The new row is made current before EndEdit commits it.
                    bdsJoin.Position = bdsJoin.Count - 1;
                    bdsJoin.EndEdit();
                }
            }
        }

        /// <summary>
        /// For example, schema "HR" and table "EMP" give "HR.EMP". With the schema panel hidden
        /// (non-Oracle), the bare table name is returned.
        /// </summary>
        private string GetTableWithSchema(DevExpress.XtraEditors.ComboBoxEdit cmbValues)
        {
            if (pnlSchema.Visible && cmbSchema.EditValue != null && !string.IsNullOrEmpty(cmbValues.EditValue.ToString()))
                return string.Format("{0}.{1}", cmbSchema.EditValue, cmbValues.EditValue);
            else
                return cmbValues.EditValue.ToString();
        }

        private bool ValidInformation(DevExpress.XtraEditors.ComboBoxEdit cmbValue)
        {
            // Both checks are needed: text typed into the combo that matches no list item leaves
            // SelectedIndex at -1 and fails.
            if (cmbValue.EditValue != null && cmbValue.SelectedIndex != -1)
            {
                return true;
            }
            else
            {
                // The combo's tooltip serves as the field name in the warning.
                WindowsProcTools.ShowMessage(string.Format(Properties.Resources.WrongFieldValue, cmbValue.ToolTip), MessageType.Warning);
                cmbValue.Focus();
                return false;
            }
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            RemoveCurrent();
        }

        private void RemoveCurrent()
        {
            // Guards against an empty grid, where there is no current row to remove.
            if (bdsJoin.Current != null)
                bdsJoin.RemoveCurrent();
        }

        private void tsbClear_Click(object sender, EventArgs e)
        {
            // Each removal moves Current to a remaining row, so the loop empties every join of the
            // current data source.
            while (bdsJoin.Count > 0)
                RemoveCurrent();
        }

        #endregion
    }
}
