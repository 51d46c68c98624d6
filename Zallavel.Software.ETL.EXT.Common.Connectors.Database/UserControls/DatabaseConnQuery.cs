using System;
using System.Data;
using System.Windows.Forms;
using Zallavel.Software.ETL.EXT.Common.Extracao;
using Zallavel.Software.ETL.EXT.Common.Extracao.UserControls;
using Zallavel.Software.Framework.BaseClasses;
using Zallavel.Software.Framework.BaseInterfaces;
using Zallavel.Software.Framework.Windows.Forms.BaseInterfaces;
using Zallavel.Software.ETL.EXT.Common.Connectors.Database.Properties;
using Zallavel.Software.Framework.Windows.Forms.BindingManagerApplication;
using Zallavel.Software.Framework.Windows.Forms.Components;

namespace Zallavel.Software.ETL.EXT.Common.Connectors.Database.UserControls
{
    public partial class DatabaseConnQuery : BaseWizard
    {
        ConnectorPosition _position;
        /// <summary>
        /// Captured once in InitControl, and ValidateQuery reads this instance, so InitControl must
        /// run before any validation.
        /// </summary>
        ExtracaoDataSet.FonteDeDadosRow _currentRow;
        
        public DatabaseConnQuery(ConnectorPosition position)
        {
            InitializeComponent();
            _position = position;
        }

        /// <summary>
        /// Recupera linha atual do binding (FonteDeDadosRow)
        /// </summary>
        /// <returns></returns>
        ExtracaoDataSet.FonteDeDadosRow GetCurrentRow()
        {
            // Throws NullReferenceException when the binding source has no current row, for
            // example when no data-source row passes the position filter.
            return ((bdsFonteDados.Current as DataRowView).Row as ExtracaoDataSet.FonteDeDadosRow);
        }

        public override void InitControl()
        {
            base.InitControl();
            bdsFonteDados.DataSource = DataSourceStage;
            bdsFonteDados.DataMember = Resources.TabelaFonteDeDados;
            // Keeps only the rows for this side of the connector. The bool is formatted into the
            // filter as "True" or "False".
            bdsFonteDados.Filter = string.Format(Resources.SourceTarget, _position == ConnectorPosition.Source);

            //Seta binding
            Binding();
            //Pega row atual
            _currentRow = GetCurrentRow();
        }

        /// <summary>
        /// Define Bind dos componentes
        /// </summary>
        void Binding()
        {
            //Limpa os bindings antes de definir
            memSql.DataBindings.Clear();

            // The column name comes from the typed table, so the binding follows a schema rename.
            // Formatting is enabled so EditValue converts to and from the column type.
            memSql.DataBindings.Add(new Binding("EditValue", //EditValue é a propriedade do objeto que receberá valor
                                      bdsFonteDados, //BindingSource de onde virá o valor para setar na propriedade
                                      new ExtracaoDataSet.FonteDeDadosDataTable().BD_TabelaColumn.ColumnName, //Coluna do BDS que carregará o valor
                                      true));
        }

        /// <summary>
        /// Valida e persisti parâmetros antes de executar
        /// </summary>
        /// <returns></returns>
        public override bool ValidateParameters()
        {
            // Called by the wizard before executing. On failure it shows warnings, but it never
            // shows a success message.
            return ValidateQuery(false);
        }

        private void pwXSimpleButton1_Click(object sender, EventArgs e)
        {
            ValidateQuery(true);
        }

        bool ValidateQuery(bool showSucessMsg)
        {
            //Força persistência entre bind
            bdsFonteDados.ResumeBinding();
            
            // An empty or null query is rejected before the database is contacted.
            if (String.IsNullOrEmpty(_currentRow.BD_Tabela))
            {
                WindowsProcTools.ShowMessage(Resources.InfSQL, MessageType.Warning);
                return false;
            }
            
            // ValidateSQLQuery fills this when the query fails, and it is then formatted into the
            // InvalidSQL warning.
            string errorMessage = null;
            //Verifica se sql é válido
            if (ETLDataUtils.ValidateSQLQuery(WindowsProcTools, _currentRow.BD_ConnectionFile, _currentRow.BD_Tabela, ref errorMessage))
            {
                if (showSucessMsg)
                    WindowsProcTools.ShowMessage(Resources.InfSQLSuccess, MessageType.Sucess);
            }
            else
            {
                WindowsProcTools.ShowMessage(String.Format(Resources.InvalidSQL, errorMessage), MessageType.Warning);
                return false;
            }

            return true;
        }
    }
}
