using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Zallavel.Software.ETL.EXT.Common.Connectors.Database.Properties;
using Zallavel.Software.ETL.EXT.Common.Extracao;
using Zallavel.Software.ETL.EXT.Common.Extracao.UserControls;

namespace Zallavel.Software.ETL.EXT.Common.Connectors.Database.UserControls
{
    /// <summary>
    /// Componente para simplificar a seleção de tabelas
    /// </summary>
    public partial class DatabaseConnListTable : BaseWizard
    {
        #region Declarações
        /// <summary>
        /// Guarda o tipo da fonte de dados
        /// </summary>
        private ConnectorPosition _position;

        /// <summary>
        /// Guarda a fonte de dados corrente
        /// </summary>
        private ExtracaoDataSet.FonteDeDadosRow _currentRow;

        /// <summary>
        /// Lista com as tabelas selecionadas
        /// </summary>
        private String _tableName;

        /// <summary>
        /// Settar controle
        /// </summary>
        private Boolean controle = true;

        /// <summary>
        /// Guarda o estado de carga do componente
        /// </summary>
        private bool isLoading;
        #endregion

        #region Construtor

        /// <summary>
        /// Construtor da classe
        /// </summary>
        /// <param name="position">Posiçao da fonte de dados</param>
        public DatabaseConnListTable(ConnectorPosition position)
        {
            InitializeComponent();

            _position = position;
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Validar parâmetros
        /// </summary>
        /// <returns></returns>
        public override bool ValidateParameters()
        {
            // Stays empty for the target side, so target table names are saved without a schema
            // prefix.
            String stSchema = String.Empty;

            #region Valida componentes

            // Schema
            if (pnlSchema.Visible)
            {
                // A schema is required only for the source side.
                if (_position == ConnectorPosition.Source)
                {
                    // Valida se localizou sua carga tabela
                    if (cmbSchema.EditValue == null)
                    {
                        // Mensagem de informe
                        WindowsProcTools.ShowMessage(Resources.InfSchema, Zallavel.Software.Framework.Windows.Forms.Components.MessageType.Warning);
                        cmbSchema.Focus();

                        // Retorno
                        return false;
                    }

                    stSchema = cmbSchema.EditValue.ToString();
                }
            }

            // Identifica se origem suporta multiplos resultados
            if (_position == ConnectorPosition.Target && clbTabelas.CheckedItems.Count > 1)
            {
                // With several tables checked on the target, the connector of the first row with
                // OrigemDestino set decides. The break stops at that row. An unknown connector
                // (null) lets the check pass.
                foreach (ExtracaoDataSet.FonteDeDadosRow rowFonteTarget in CurrentTabRow.GetChildRows("TabelaFonteDeDados"))
                {
                    if (rowFonteTarget.OrigemDestino)
                    {
                        String stConnectorType = rowFonteTarget["TipoFonteDeDados"].ToString();
                        IETLConnector etlConnector = ETLUtils.GetETLConnector(stConnectorType);

                        // Analisa se suporta múltiplos resultados
                        if ((etlConnector != null) && (!etlConnector.SupportsMultipleResultSetsSource()))
                        {
                            WindowsProcTools.ShowMessage(Resources.MultipleResultSetsNotSupport, Zallavel.Software.Framework.Windows.Forms.Components.MessageType.Warning);
                            return false;
                        }

                        break;
                    }
                }
            }

            // Valida se há tabelas selecionadas
            if (clbTabelas.CheckedItems.Count == 0)
            {
                // Mensagem de informe
                WindowsProcTools.ShowMessage(Resources.InfTable, Zallavel.Software.Framework.Windows.Forms.Components.MessageType.Warning);
                clbTabelas.Focus();

                // Retorno
                return false;
            }

            #endregion

            #region Guarda componentes

            // Seleciona tabelas
            String stTableName = GetTablesSelect(stSchema);

            // Escreve
            _currentRow.BD_Tabela = stTableName;
            // BD_Distinct is reset to false whenever this step saves the tables.
            _currentRow.BD_Distinct = false;

            // Retorno
            return true;

            #endregion
        }

        /// <summary>
        /// Get todos os itens selecionados
        /// </summary>
        /// <returns>Itens selecionados</returns>
        private String GetTablesSelect(String schema)
        {
            // Builds a comma list, prefixing each name when a schema is given. "dbo" with A and B
            // gives "dbo.A,dbo.B". No schema gives "A,B". Nothing checked gives an empty string.
            String stTables = String.Empty;

            #region Verifica tabelas selecionadas

            // Percorre itens selecionados
            foreach (System.Data.DataRowView dr in clbTabelas.CheckedItems)
            {
                // Cria string
                if (String.IsNullOrEmpty(stTables))
                {
                    if (String.IsNullOrEmpty(schema))
                        stTables = dr[Resources.TABLE_NAME].ToString();
                    else
                        stTables = schema + '.' + dr[Resources.TABLE_NAME];
                }
                else
                {
                    if (String.IsNullOrEmpty(schema))
                        stTables += "," + dr[Resources.TABLE_NAME];
                    else
                        stTables += "," + schema + '.' + dr[Resources.TABLE_NAME];
                }
            }

            // Retorno
            return stTables;

            #endregion
        }

        /// <summary>
        /// Retorna a row corrente
        /// </summary>
        /// <returns></returns>
        private ExtracaoDataSet.FonteDeDadosRow GetCurrentRow()
        {
            // Requires a current row after filtering. Otherwise the cast yields null and this
            // throws.
            return (bdsFonteDados.Current as DataRowView).Row as ExtracaoDataSet.FonteDeDadosRow;
        }

        #endregion

        #region Métodos herdados

        /// <summary>
        /// Método para inicializar o controle
        /// </summary>
        public override void InitControl()
        {
            #region Componentes

            // Inicializa
            base.InitControl();

            // Fonte de dados
            bdsFonteDados.DataSource = DataSourceStage;
            bdsFonteDados.DataMember = Resources.TabelaFonteDeDados;
            // Set after DataSource and DataMember so the filter applies to the data source table.
            bdsFonteDados.Filter = String.Format(Resources.SourceTarget, _position == ConnectorPosition.Source);

            // Guarda a row corrente
            _currentRow = GetCurrentRow();

            // Tipo de banco de dados
            ETLDatabaseType connectorType = (ETLDatabaseType)Enum.Parse(typeof(ETLDatabaseType), ETLDataUtils.GetDatabaseTypeFromConnection(WindowsProcTools, _currentRow.BD_ConnectionFile));

            // Limpa schema
            cmbSchema.Properties.Items.Clear();
            cmbSchema.EditValue = null;

            // Saved so CheckItems can recheck the earlier selection after the list loads.
            // SetCurrentSchema may rewrite it without the schema.
            _tableName = _currentRow.BD_Tabela;

            #endregion

            // Offline
            if (!WorkOffLine)
            {
                // Verifica tipo de banco de dado, caso for sqlserver exibe componente de schema
                if (connectorType == ETLDatabaseType.SQLServer)
                {
                    // Here only SQL Server shows the schema panel.
                    pnlSchema.Visible = true;
                    // Selecting a schema inside SetCurrentSchema fires
                    // cmbSchema_SelectedValueChanged, which loads the tables.
                    SetSchema();
                }
                else // Apenas oculta componente do schema
                {
                    pnlSchema.Visible = false;
                    LoadSchemaTables(); // Carrega as tabelas
                }
            }
            else
            {
                // Offline the list is rebuilt only from the saved names, with no database query.
                LoadTablesOffline();
            }
        }

        /// <summary>
        /// Carrega os Tables offline
        /// </summary>
        private void LoadTablesOffline()
        {
            DataTable dtTables = new DataTable();
            dtTables.Columns.Add(Resources.TABLE_NAME);

            // Each comma-separated name becomes one item, kept as stored, including any schema
            // prefix.
            if (_tableName.Contains(',')) 
            {
                foreach (string stTable in _tableName.Split(','))
	            {
		            AddTableOffline(dtTables, stTable);
	            }
            }
            else
            {
                AddTableOffline(dtTables, _tableName);
            }

            SetDataSource(dtTables);
        }

        /// <summary>
        /// Adiciona table offline
        /// </summary>
        /// <param name="dtSchemaTables">Lista de table</param>
        /// <param name="stTable">Table</param>
        private static void AddTableOffline(DataTable dtSchemaTables, string stTable)
        {
            #region Guarda table

            // Row
            DataRow drNew = dtSchemaTables.NewRow();

            // Guarda table
            drNew[Resources.TABLE_NAME] = stTable;

            // Inclui row
            dtSchemaTables.Rows.Add(drNew);

            #endregion
        }

        /// <summary>
        /// Seta schema do banco de dados
        /// </summary>
        private void SetSchema()
        {
            // Busca shceima do banco de dados
            DataTable dtSchemas = ETLDataUtils.GetSchemas(WindowsProcTools, _currentRow.BD_ConnectionFile);

            #region Carrega combo de schema

            // Carrega os schemas
            foreach (DataRow dr in dtSchemas.Rows)
            {
                // USER_NAME is used when the result has that column, otherwise NAME. The choice is
                // the same for every row.
                String sdDescription = Resources.NAME;

                // Oracle
                if (dtSchemas.Columns.Contains(Resources.USER_NAME))
                    sdDescription = Resources.USER_NAME;

                cmbSchema.Properties.Items.Add(dr[sdDescription]);
            }

            // Atualiza schema de acordo com a tabela precarregada
            SetCurrentSchema();

            #endregion
        }

        /// <summary>
        /// Atualiza schema
        /// </summary>
        private void SetCurrentSchema()
        {
            #region Carrega schema

            // A source name containing SELECT is treated as a query and yields no schema. For the
            // target side the schema is the database name from the connection file, and the combo
            // is then locked.
            String stSchema = String.Empty;

            #region Busca schema

            // Origem
            if (_position == ConnectorPosition.Source)
            {
                // Verifica se esta preenchido a tabela
                if (!_currentRow.IsBD_TabelaNull())
                {
                    // Verifica se nome da tabela nao contem "SELECT" e possui "."
                    if (!_currentRow.BD_Tabela.Contains(Resources.SELECT) && _currentRow.BD_Tabela.Contains("."))
                    {
                        // Busca schema
                        Int32 index = _currentRow.BD_Tabela.IndexOf('.');
                        // The post-increment passes the dot position to Substring, then moves past
                        // the dot for the next line. "dbo.A,dbo.B" gives schema "dbo" and
                        // _tableName "A,dbo.B". CheckItems later strips the remaining prefixes.
                        stSchema = _currentRow.BD_Tabela.Substring(0, index++);
                        _tableName = _currentRow.BD_Tabela.Substring(index, _currentRow.BD_Tabela.Length - index);
                    }
                }
            }
            // Destino
            else
            {
                // Verifica se esta preenchido o arquivo de conexao
                if (!_currentRow.IsBD_ConnectionFileNull())
                {
                    // Busca schema
                    stSchema = ETLDataUtils.GetDatabaseNameFromConnection(WindowsProcTools, _currentRow.BD_ConnectionFile);
                }
            }

            #endregion

            #region Popula combo de schema

            // Verifica se nao esta em branco
            if (!String.IsNullOrEmpty(stSchema))
            {
                // Verifica se existe schema, se existir ele preenche
                if (cmbSchema.Properties.Items.Contains(stSchema))
                {
                    // Seleciona schema
                    cmbSchema.EditValue = stSchema;

                    // Bloqueia alteração do schema em modo destino
                    if (_position == ConnectorPosition.Target)
                        cmbSchema.Enabled = false;
                }
            }

            #endregion

            #endregion
        }

        /// <summary>
        /// Evento que identifica alteração do schema, atualizando a lista de tbail
        /// </summary>
        /// <param name="sender">Objeto que gerou o evento</param>
        /// <param name="e">Parâmetros do evento</param>
        private void cmbSchema_SelectedValueChanged(object sender, EventArgs e)
        {
            // Verifica se componente está carregando
            if (isLoading)
                return;

            // Atualiza schema
            if (cmbSchema.EditValue != null)
                LoadSchemaTables();
            else
                ClearTables(); // Limpa tabelas
        }

        /// <summary>
        /// Carrega todas as tabelas do banco de dados
        /// </summary>
        private void LoadSchemaTables()
        {
            #region Verifica se schema esta preenchido

            // Empty when no schema is selected.
            String stSchema = string.Empty;

            // Busca schema
            if (cmbSchema.Properties.Items.Count > 0 && cmbSchema.SelectedIndex != -1)
                stSchema = cmbSchema.EditValue.ToString();

            #endregion

            // Limpa tabelas
            ClearTables();

            // Seta que esta carregando
            isLoading = true;

            // Manipula cursor
            Cursor.Current = Cursors.WaitCursor;

            // finally keeps a failed query from leaving isLoading set or the wait cursor shown.
            try
            {
                // Busca shceima do banco de dados
                DataTable dtSchemaTables = ETLDataUtils.GetDatabaseSchema(WindowsProcTools, _currentRow.BD_ConnectionFile, stSchema);

                // Preeenche lista
                SetDataSource(dtSchemaTables);
            }
            finally
            {
                // Cancela controle
                isLoading = false;

                // Desbloqueia cursor
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Preenche Datasource onde deseja preencher os resultados
        /// </summary>
        /// <param name="dtTables">Lista de table</param>
        private void SetDataSource(DataTable dtTables)
        {
            #region Carrega fonte de dados

            // DataSource
            clbTabelas.DataSource = dtTables;
            // Display and value are both TABLE_NAME, so FindStringExact and GetItemValue work on
            // the bare table name.
            clbTabelas.DisplayMember = Resources.TABLE_NAME;
            clbTabelas.ValueMember = Resources.TABLE_NAME;

            // Check all items backup
            CheckItems();

            #endregion
        }

        /// <summary>
        /// Limpar table
        /// </summary>
        private void ClearTables()
        {
            #region Limpa table

            // Limpa
            clbTabelas.UnCheckAll();
            clbTabelas.DataSource = null;

            #endregion
        }

        /// <summary>
        /// Check item do check boox list
        /// </summary>
        private void CheckItems()
        {
            #region Busca Item

            // Verifica se existe backup e se nao contem "SELECT"
            if (!String.IsNullOrEmpty(_tableName) && !_tableName.Contains(Resources.SELECT))
            {
                // Quebra schema e table
                if (_tableName.Contains('.'))
                {
                    // Strips each schema prefix and keeps the result in _tableName: "dbo.A,dbo.B"
                    // becomes "A,B". The whole string is then tried as one name. Only if that
                    // fails and it holds commas is each name checked separately.
                    string[] tables = _tableName.Split(',');

                    // Table
                    _tableName = String.Join(",", tables.Select(t => t.Substring(t.IndexOf('.') + 1)).ToArray());
                }

                // Busca table
                if(!FindItemByTableName(_tableName))
                {
                    // Busca por vivugla caso for multiplas tabelas
                    if (_tableName.Contains(','))
                    {
                        // Quebra table
                        string[] tables = _tableName.Split(',');

                        // Busca tabelas
                        foreach (string stTableName in tables)
                        {
                            // Busca table
                            FindItemByTableName(stTableName);
                        }
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// Busca table pelo name
        /// </summary>
        /// <param name="stTable">Name do table</param>
        private Boolean FindItemByTableName(String stTable)
        {
            #region Busca table

            // Find string
            int index = clbTabelas.FindStringExact(stTable);

            // Verifica se localizou
            if (index >= 0)
            {
                // Check item
                clbTabelas.SetItemChecked(index, true);

                // Retorno
                return true;
            }

            // Retorno
            return false;

            #endregion
        }

        /// <summary>
        /// Preenche itens
        /// </summary>
        /// <param name="dr">Datarow</param>
        private void AddItem(DataRow dr)
        {
            Boolean blChecked = false;
            string stTable = dr[Resources.TABLE_NAME].ToString();

            #region Verifica se item estará check

            // Verifica se ele esta check
            if (!String.IsNullOrEmpty(_tableName) && !_tableName.Contains(Resources.SELECT))
            {
                if (stTable == _tableName)
                    blChecked = true;
                else
                {
                    if (_tableName.Contains(','))
                    {
                        string[] tables = _tableName.Split(',');
                        blChecked = tables.Contains(stTable);
                    }
                }
            }

            #endregion

            // Adiciona
            clbTabelas.Items.Add(stTable, stTable, (blChecked ? CheckState.Checked : CheckState.Unchecked), true);
        }

        /// <summary>
        /// Evento que identifica alteração do check
        /// </summary>
        private void clbTabelas_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            // controle is false while this handler unchecks and rechecks items itself, so those
            // nested events skip this block.
            if (controle)
            {
                // Without multiple result sets only one table may stay checked. All are unchecked
                // and the changed item gets its new state back.
                if (!new DatabaseConnParams().SupportsMultipleResultSets(_position))
                {
                    controle = false;
                    clbTabelas.UnCheckAll();
                    clbTabelas.SetItemCheckState(e.Index, e.State);
                    controle = true;
                }

                #region Preenche Tabelas Selecionadas

                // The label shows the checked names without schema.
                lbeTabSelect.InternalEdit.Text = GetTablesSelect(String.Empty);
                lbeTabSelect.InternalEdit.SelectionStart = lbeTabSelect.InternalEdit.Text.Length;

                #endregion
            }


            // Runs for nested events too, so names unchecked by UnCheckAll are also removed from
            // _tableName.
            string stTable = Convert.ToString(clbTabelas.GetItemValue(e.Index));
            // Names are appended with a trailing comma: checking A then B gives "A,B,".
            if (e.State == System.Windows.Forms.CheckState.Checked && (_tableName == null || !_tableName.Split(',').Contains(stTable)))
                _tableName += stTable + ",";
            else if (e.State == System.Windows.Forms.CheckState.Unchecked)
            {
                if (_tableName != null && _tableName.Split(',').Contains(stTable))
                {
                    // Unchecking A in "A,B," keeps "B" and "" and gives "B,". The Replace
                    // collapses an empty entry left in the middle.
                    _tableName = String.Join(",", _tableName.Split(',').Where(t => t != stTable).ToArray());
                    _tableName = _tableName.Replace(",,", ",");
                }
            }

            // A lone comma means no table is left and becomes an empty string.
            _tableName = _tableName == "," ? String.Empty : _tableName;
            lbeTabSelect.LabelText = _tableName;
        }

        #endregion
    }
}
