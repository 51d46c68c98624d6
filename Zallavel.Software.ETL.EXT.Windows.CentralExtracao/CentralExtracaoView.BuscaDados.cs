/*
 * Gathers the form's search filters and passes them to server.GetDataLoad, returning its
 * DataTable. The filters are the in-execution toggle, an optional remote-system text match on the
 * already loaded table, the processed flag and a day window. The button handler only flips
 * _buscaEmExecucao, which BuscaDados reads on its next call. _dtData must already hold rows for
 * the system text to yield any ERS_DESC values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using Zallavel.Software.Framework.Common.BaseClasses.Exceptions.BaseExceptions;
using Zallavel.Software.Framework.Windows.Classes.BaseClasses;
using Zallavel.Software.Framework.Windows.Classes.DataAccess.Interfaces;
using Zallavel.Software.Framework.Windows.Forms.BaseForms;
using Zallavel.Software.Framework.Windows.Forms.BaseInterfaces;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Zallavel.Software.Framework.Windows.Classes.Components;
using DevExpress.XtraGrid.Views.Layout;
using Zallavel.Software.Framework.Common.BaseClasses.DataAccess.BaseParams;
using Zallavel.Software.Framework.Common.BaseClasses.DataAccess.ViewComponents;
using Zallavel.Software.ETL.EXT.Common.SistemaRemotoParams;
using Zallavel.Software.ETL.EXT.Common.CentralExtracao;

namespace Zallavel.Software.ETL.EXT.Windows.CentralExtracao
{
    public partial class CentralExtracaoView : PanelTransaction, IDesktopForm
    {
        #region Eventos Buttons
        private void btnFiltEmExec_Click(object sender, EventArgs e)
        {
            // Each click flips the flag, and the button color shows the state: green while set,
            // the default grey-blue once cleared.
            if (!_buscaEmExecucao)
            {
                btnFiltEmExec.ForeColor = Color.Green;
                _buscaEmExecucao = true;
            }
            else
            {
                btnFiltEmExec.ForeColor = Color.FromArgb(102, 120, 144);
                _buscaEmExecucao = false;
            }
        }

        #endregion

        private System.Data.DataTable BuscaDados() 
        {
            List<string> _ersDesc = new List<string>();
            DateTime _dtBusca;

            // Any exception while filtering is caught and ignored, and the load below still runs
            // with whatever descriptions were collected, possibly none.
            try
            {
                #region Filtro de Busca

                if (_buscaPorSistema)
                {
                    if(_dtData != null &&
                        _dtData.Rows != null &&
                        _dtData.Rows.Count > 0)
                    {
                        // Matches the typed text anywhere inside ERS_DESC, with single quotes
                        // doubled so a'b becomes a''b and stays inside the literal. Null text
                        // gives an empty pattern, which matches every row.
                        var _filter = new ColumnFilterInfo(string.Format("[{0}] LIKE '%{1}%'", "ERS_DESC", (lbeSistemaRemoto.ControlText ?? string.Empty).Replace("'", "''")));
                        DataView _view2 = new DataView(_dtData);
                        // The DevExpress criteria is turned into a DataView RowFilter expression,
                        // so the filtering runs on the local table.
                        _view2.RowFilter = DevExpress.Data.Filtering.CriteriaToWhereClauseHelper.GetDataSetWhere(_filter.FilterCriteria);

                        if (_view2 != null)
                        {
                            DataTable _dt2 = _view2.ToTable();

                            if(_dt2 != null && 
                                _dt2.Rows != null && 
                                _dt2.Rows.Count > 0)
                            {
                                foreach (DataRow _row in _dt2.Rows)
                                {
                                    // Duplicates are skipped, so each description goes to the
                                    // query once even when many rows share it.
                                    if(!_ersDesc.Contains(_row.Field<string>("ERS_DESC").ToString()))
                                        _ersDesc.Add(_row.Field<string>("ERS_DESC").ToString());
                                }
                            }
                        }
                    }
                }

                #endregion
            }
            catch (Exception )
            { }

            // The cutoff is _numDias before the current moment: with 7 it is now minus seven days,
            // with the time of day kept.
            _dtBusca = DateTime.Now.AddDays(-_numDias);

            return server.GetDataLoad(_ersDesc,
                                      _buscaProcessadas,
                                      _buscaEmExecucao,
                                      _dtBusca);
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, before the base
            // panel's own cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
