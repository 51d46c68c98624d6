/*
 * Base control for a connector setup step: a white padded panel holds a split container, with the
 * step tree on the left and space on the right for derived steps. It owns its own extraction
 * dataset and chained binding sources, but reads the current table row from DataSourceStage, which
 * is set from outside. Derived steps override InitControl to build their view and
 * ValidateParameters to check input.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Zallavel.Software.Framework.Windows.Classes.Components;
using Zallavel.Software.Framework.Windows.Forms.BaseInterfaces;

namespace Zallavel.Software.ETL.EXT.Common.Extracao.UserControls
{
    /// <summary>
    /// Etapa do assistente de configuração de um conector: painel com a lista de etapas à esquerda
    /// e o conteúdo da etapa à direita, ligada à etapa (Tabela) corrente da extração.
    /// </summary>
    public class BaseWizard : UserControl, IBaseControl
    {
        protected Panel pnlPrinc;
        protected SplitContainer spcBase;
        protected TreeView trvSteps;
        protected ExtracaoDataSet dsExtracao;
        protected PWBindingSource bdsExtracao;
        protected PWBindingSource bdsEtapa;

        public BaseWizard()
        {
            dsExtracao = new ExtracaoDataSet();
            // bdsEtapa takes bdsExtracao as its source with a DataMember, so its list follows
            // bdsExtracao's current row through the ExtracaoTabela member.
            bdsExtracao = new PWBindingSource { DataSource = dsExtracao, DataMember = "Extracao" };
            bdsEtapa = new PWBindingSource { DataSource = bdsExtracao, DataMember = "ExtracaoTabela" };

            trvSteps = new TreeView { Dock = DockStyle.Fill, Name = "trvSteps", BorderStyle = BorderStyle.None };
            spcBase = new SplitContainer { Dock = DockStyle.Fill, Name = "spcBase" };
            spcBase.Panel1.Controls.Add(trvSteps);
            pnlPrinc = new Panel { Dock = DockStyle.Fill, Name = "pnlPrinc", Padding = new Padding(5), BackColor = Color.White };
            pnlPrinc.Controls.Add(spcBase);
            Controls.Add(pnlPrinc);
        }

        /// <summary>
        /// Etapa corrente: BindingSource posicionada na linha de Tabela da extração.
        /// </summary>
        public object DataSourceStage { get; set; }

        public bool WorkOffLine { get; set; }

        public IWindowsProcTools WindowsProcTools { get; set; }

        /// <summary>
        /// Null when DataSourceStage is not a BindingSource, or when its current item is not a
        /// DataRowView, for example when the list is empty.
        /// </summary>
        public DataRow CurrentTabRow
        {
            get
            {
                BindingSource stage = DataSourceStage as BindingSource;
                DataRowView current = stage != null ? stage.Current as DataRowView : null;
                return current != null ? current.Row : null;
            }
        }

        public virtual void InitControl()
        {
            // Clearing first keeps repeated calls from piling up nodes; the single node is skipped
            // when there is no row or the row has no Nome column.
            trvSteps.Nodes.Clear();
            if (CurrentTabRow != null && CurrentTabRow.Table.Columns.Contains("Nome"))
                trvSteps.Nodes.Add(CurrentTabRow["Nome"].ToString());
        }

        public virtual bool ValidateParameters()
        {
            return true;
        }
    }
}
