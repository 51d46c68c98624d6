using System.Data;
using System.Windows.Forms;
using Zallavel.Software.Framework.Windows.Forms.BaseForms;

namespace Zallavel.Software.ETL.EXT.Common.Extracao
{
    /// <summary>
    /// Painel de parâmetros de um conector, hospedado no formulário do cadastro de extração.
    /// </summary>
    public class ETLBaseConnectorParams : UserControl
    {
        readonly BasicTransaction _parentForm;

        public ETLBaseConnectorParams(BasicTransaction parentForm)
        {
            _parentForm = parentForm;
        }

        /// <summary>
        /// Formulário que hospeda o painel (o informado na criação ou o formulário pai).
        /// </summary>
        public Form DataSourceForm
        {
            get { return _parentForm ?? ParentForm; }
        }

        public virtual bool SupportsFilters()
        {
            return false;
        }

        public virtual bool SupportsMultipleResultSets(bool isSource)
        {
            return false;
        }

        /// <summary>
        /// Campos das tabelas escolhidas: Tabela, Campo, Filtrada, Tipo, Tamanho (vazia na base).
        /// </summary>
        public virtual DataTable GetFieldsList(DataRow drSource)
        {
            return new ExtracaoDataSet.TableFieldsDataTable();
        }

        public virtual void GetParametersData(DataRow drSource)
        {
        }

        public virtual void SetParametersData(DataRow drSource)
        {
        }

        public virtual void ClearParametersData(DataRow drSource)
        {
        }

        public virtual bool ValidateParameters()
        {
            return true;
        }
    }
}
