/*
 * Colours log and mapping rows in nested master/detail grids, restores which rows are expanded,
 * prepares the scheduling panel for a mapping and builds filter editors from serialized ETL
 * parameters. RecursExpand walks a grid level, picks a colour code per row through
 * GetColorByStatus, sets each master row's expand state from DicRowExpanded, and then recurses
 * into the detail views. InicializaComponentesProcessamento fills _dtSisRemParams first and then
 * calls LoadFiltersViewToEditCustom or LoadFiltersViewToEdit, depending on the mapping identifier.
 * Both loaders read row 0 of that table, so it must be filled and non-empty before they run. The
 * custom loader turns stored parameter lists into a criteria string with TrataFiltrosParentheses,
 * which also fills _pdti, and builds editor columns through GetFilterColumns and GetEditor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using System.IO;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Zallavel.Software.ETL.EXT.Common.CentralExtracao;
using Zallavel.Software.Framework.BaseClasses;
using Zallavel.Software.Framework.Windows.Classes.BaseClasses;
using Zallavel.Software.Framework.Windows.Classes.BaseClasses.Controls;
using Zallavel.Software.Framework.Windows.Classes.BaseClasses.Security;
using Zallavel.Software.Framework.Windows.Classes.Configuration;
using Zallavel.Software.Framework.Windows.Forms.BaseForms;
using Zallavel.Software.Framework.Windows.Forms.BaseInterfaces;
using Zallavel.Software.Framework.Windows.Forms.Modelos;
using Zallavel.Software.Framework.Windows.Forms.Uteis;
using Zallavel.Software.Framework.Windows.Forms.Util;
using Zallavel.Software.ETL.EXT.Common.SistemaRemotoParams;
using System.Threading;
using Zallavel.Software.ETL.EXT.Common.Extracao;
using Zallavel.Software.ETL.EXT.Windows.CentralExtracao.UserControl;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Filtering;
using DevExpress.Data.Filtering;
using DevExpress.Utils;

namespace Zallavel.Software.ETL.EXT.Windows.CentralExtracao
{
    public partial class CentralExtracaoView : PanelTransaction, IDesktopForm
    {
        /// <summary>
        /// Returns true when the later of date and dataScheduler is at most dias days before now,
        /// and false when both are null. Example: date two days ago, dataScheduler five days ago
        /// and dias 3 give dataLog two days ago; 2 &lt;= 3, so the result is true. A date in the
        /// future gives a negative day count and also passes.
        /// </summary>
        private bool DataLogOk(DateTime? date, DateTime? dataScheduler, int dias) 
        {
            var dataLog = DateTime.Now;
            if (date != null)
            {
                // The comparison between the nullable values is lifted. When dataScheduler is
                // later, it wins; in every other case date is used.
                if (dataScheduler != null && dataScheduler > date)
                    dataLog = dataScheduler.Value;
                else
                    dataLog = date.Value;
            }
            else 
            {
                if (dataScheduler != null)
                    dataLog = dataScheduler.Value;
                else
                    return false;
            }
            DateTime fromDate = DateTime.Now;
            // TotalDays is fractional, so 3.5 elapsed days counts as more than dias = 3.
            TimeSpan t = fromDate - dataLog;
            double NrOfDays = t.TotalDays;

            if (NrOfDays <= dias)
                return true;
            else
                return false;

        }

        /// <summary>
        /// Returns an 18x18 icon for the connection code in the row's ETC_CODIGO column, taken from
        /// a cache that is built on first use. Codes not in the cache fall back to the TXT resource
        /// at its original, unresized size.
        /// </summary>
        private Bitmap GetImageTipo(DataRow dr)
        {
            string conexao = dr["ETC_CODIGO"].ToString();
            // The cache is rebuilt whenever it is null or empty. Every caller receives the same
            // Bitmap instances, so disposing one would affect later rows.
            if (_dicImagensTipo == null || _dicImagensTipo.Count == 0)
            {
                _dicImagensTipo = new Dictionary<string, Bitmap>();
                _dicImagensTipo.Add("RFC", resizeImage(Zallavel.Software.ETL.EXT.Windows.CentralExtracao.Properties.Resources.sap, new Size(18, 18)));
                _dicImagensTipo.Add("TXT", resizeImage(Zallavel.Software.ETL.EXT.Windows.CentralExtracao.Properties.Resources.txt, new Size(18, 18)));
                _dicImagensTipo.Add("WebService", resizeImage(Zallavel.Software.ETL.EXT.Windows.CentralExtracao.Properties.Resources.web_service, new Size(18, 18)));
                _dicImagensTipo.Add("WebServiceRFC", resizeImage(Zallavel.Software.ETL.EXT.Windows.CentralExtracao.Properties.Resources.web_service_sap, new Size(18, 18)));
                _dicImagensTipo.Add("DataBase", resizeImage(Zallavel.Software.ETL.EXT.Windows.CentralExtracao.Properties.Resources.banco_de_dados, new Size(18, 18)));
            }

            // Keys are matched exactly and are case-sensitive. For example, "rfc" does not match
            // "RFC" and gets the fallback icon.
            if(_dicImagensTipo.ContainsKey(conexao))
                return _dicImagensTipo[conexao];
            else
                return Zallavel.Software.ETL.EXT.Windows.CentralExtracao.Properties.Resources.txt;

        }

        /// <summary>
        /// Colours the rows of one grid level, sets the expand state of masterRowHandle from
        /// DicRowExpanded, and recurses into each detail view of that row once for every detail
        /// data row. In grvLogs, each log with ViewDetail 0 that is not yet in ListIdLogs is
        /// coloured by its own status. In grvMapeamentos, a mapping row is coloured by its most
        /// recent log that reports a failure, failed records or observations. Because a detail
        /// level is entered once per row, its colouring loop runs repeatedly; for logs, ListIdLogs
        /// stops the same log from being coloured twice.
        /// </summary>
        public void RecursExpand(GridView masterView, int masterRowHandle)
        {
            if (masterView.Name.Equals("grvLogs"))
            {
                // The view is added on every pass, so ListGrvLogs can hold the same view several
                // times.
                ListGrvLogs.Add(masterView);

                // DataSource must be an ICollection<Logs>, or the cast throws
                // InvalidCastException. Loop indexes are used as row handles. Handles beyond the
                // visible rows, for example after filtering, return null and are skipped by the
                // check below.
                int countLogs = ((ICollection<Logs>)masterView.DataSource).Count;
                for (int i = 0; i < countLogs; i++)
                {
                    Logs logRow = (Logs)masterView.GetRow(i);
                    if (logRow != null && logRow.ViewDetail == 0)
                    {
                        // Logs are matched by Id, so a log that was already coloured in an earlier
                        // pass is left alone.
                        if (!ListIdLogs.Exists(x => x.Id.Equals(logRow.Id)))
                        {
                            ListIdLogs.Add(logRow);
                            string cor = "#000000";

                            if (logRow.ViewDetail == 0)
                                cor = GetColorByStatus(logRow.Status, logRow.Log);

                            // A new CellColorHelper is created for each row, and it tints the
                            // first four columns of row i. The view must therefore have at least
                            // four columns.
                            _CellColorHelper = new CellColorHelper(masterView);
                            _CellColorHelper.SetCellColor(i, masterView.Columns[0], ColorTranslator.FromHtml(cor), logRow.ViewDetail);
                            _CellColorHelper.SetCellColor(i, masterView.Columns[1], ColorTranslator.FromHtml(cor), logRow.ViewDetail);
                            _CellColorHelper.SetCellColor(i, masterView.Columns[2], ColorTranslator.FromHtml(cor), logRow.ViewDetail);
                            _CellColorHelper.SetCellColor(i, masterView.Columns[3], ColorTranslator.FromHtml(cor), logRow.ViewDetail);
                            // Removing the handler before adding it keeps exactly one RowStyle
                            // subscription, however many times this code runs. Removing a handler
                            // that is not attached has no effect.
                            masterView.RowStyle -= new RowStyleEventHandler(masterView_RowStyle);
                            masterView.RowStyle += new RowStyleEventHandler(masterView_RowStyle);

                        }
                    }
                }
            }
            else if (masterView.Name.Equals("grvMapeamentos"))
            {

                // The same cast rule applies here: the data source must be an
                // ICollection<Mapeamentos>.
                int countMaps = ((ICollection<Mapeamentos>)masterView.DataSource).Count;
                for (int i = 0; i < countMaps; i++)
                {
                    Mapeamentos linhaMap = (Mapeamentos)masterView.GetRow(i);
                    if (linhaMap.Logs != null && linhaMap.Logs.Count > 0)
                    {

                        Logs logs = null;
                        foreach (Logs l in linhaMap.Logs)
                        {
                            // Only logs with ViewDetail 0 and non-empty text are candidates, and
                            // only when they signal trouble. That means one of four cases: the
                            // extraction-failure message, ProcessadaComEx status, a "Total de
                            // registros" summary whose failure count is not '0', or any text
                            // containing "Observações".
                            if (l.ViewDetail == 0 && !string.IsNullOrEmpty(l.Log) && (l.Log == "Falha ao tentar executar a Extração - Verificar Log." || l.Status == StatusJob.ProcessadaComEx || (l.Log.Contains("Total de registros") && !l.Log.Contains("Falhas: '0'")) || l.Log.Contains("Observações")))
                            {
                                // The candidate with the latest DtExecucao is kept. When two dates
                                // are equal, the first one seen wins.
                                if (logs != null)
                                {
                                    if (logs.DtExecucao < l.DtExecucao)
                                        logs = l;
                                }
                                else
                                    logs = l;
                            }


                        }

                        string cor = "#000000";

                        // A mapping with no qualifying log gets no cell colour here, but it still
                        // receives the bold RowStyle.
                        if (logs != null)
                        {
                            cor = GetColorByStatus(logs.Status, logs.Log);
                            _CellColorHelper = new CellColorHelper(masterView);
                            _CellColorHelper.SetCellColor(i, masterView.Columns[0], ColorTranslator.FromHtml(cor), logs.ViewDetail);
                            _CellColorHelper.SetCellColor(i, masterView.Columns[1], ColorTranslator.FromHtml(cor), logs.ViewDetail);
                            _CellColorHelper.SetCellColor(i, masterView.Columns[2], ColorTranslator.FromHtml(cor), logs.ViewDetail);
                            _CellColorHelper.SetCellColor(i, masterView.Columns[3], ColorTranslator.FromHtml(cor), logs.ViewDetail);
                        }
                        masterView.RowStyle -= new RowStyleEventHandler(masterView_RowStyle);
                        masterView.RowStyle += new RowStyleEventHandler(masterView_RowStyle);

                    }


                }
            }




            // BeginUpdate suspends repainting while rows expand and collapse. The finally block
            // makes sure EndUpdate runs even when an exception escapes.
            masterView.BeginUpdate();
            try
            {
                // Relations are walked from last to first. The row's expand state is set again
                // before each detail view is fetched, and GetDetailView returns null for a
                // collapsed row, which ends the recursion at that row.
                int relCount = masterView.GetRelationCount(masterRowHandle);
                object rowInfo = new object();

                for (int i = relCount - 1; i >= 0; i--)
                {
                    if (masterView.Name.Equals("grvMapeamentos"))
                    {
                        // The mapping Id is the key into DicRowExpanded. A null Id throws here,
                        // because this branch has no catch.
                        rowInfo = masterView.GetRowCellValue(masterRowHandle, masterView.Columns["Id"]);
                        if (!DicRowExpanded.Contains(rowInfo.ToString()))
                            masterView.CollapseMasterRow(masterRowHandle);
                        else
                            masterView.ExpandMasterRow(masterRowHandle);
                    }
                    else
                    {
                        // For other views, any failure while reading the Id is swallowed, and the
                        // row keeps its current expand state.
                        try
                        {
                            string conHandle = masterView.GetRowCellValue(masterRowHandle, masterView.Columns["Id"]).ToString();
                            if (DicRowExpanded.Contains(conHandle))
                                masterView.ExpandMasterRow(masterRowHandle);
                            else 
                                masterView.CollapseMasterRow(masterRowHandle);
                        }
                        catch(Exception)
                        {                            
                        }
                    }

                    GridView detailView = masterView.GetDetailView(masterRowHandle, i) as GridView;

                    if (detailView != null)
                    {
                        // Each detail row index 0..DataRowCount-1 becomes the masterRowHandle of
                        // the next recursive call.
                        int dvRows = detailView.DataRowCount;
                        for (int j = 0; j < dvRows; j++)
                        {
                            RecursExpand(detailView, j);
                        }
                    }
                }
            }
            finally
            {
                masterView.EndUpdate();
            }
        }

        /// <summary>
        /// Returns true in every case; no state is inspected.
        /// </summary>
        bool ExtracaoEmExecucao()
        {           
            return true;
        }

        /// <summary>
        /// The bold font is created once and shared by every RowStyle call, rather than allocated
        /// for each row.
        /// </summary>
        static readonly Font _fonteNegrito = new Font("Tahoma", 8, FontStyle.Bold);

        /// <summary>
        /// Only rows of grvMapeamentos get the bold font; rows of any other grid pass through
        /// unchanged.
        /// </summary>
        void masterView_RowStyle(object sender, RowStyleEventArgs e)
        {
            if (((GridView)sender).Name.Equals("grvMapeamentos"))
            {
                e.Appearance.Font = _fonteNegrito;
            }
        }



        /// <summary>
        /// Maps a log message and a status to an HTML colour code for ColorTranslator.FromHtml. The
        /// message text is checked first, in this order: hard failures, summaries with failures or
        /// observations, the no-data message, then clean summaries. Only when none of these match
        /// does the status decide. Example: status Processada with the message "Total de registros
        /// ... Falhas: '3'" returns #FF6600, not Processada's #2E8B57.
        /// </summary>
        private string GetColorByStatus(StatusJob status, string messageException)
        {
            // A null message is replaced with an empty string, so the Contains calls below cannot
            // throw.
            messageException = messageException ?? string.Empty;
            // The first two tests are substring matches, but the first test and the no-data test
            // compare the whole text exactly.
            if (messageException == "Falha ao tentar executar a Extração - Verificar Log." || messageException.Contains("Tarefa Abortada Limite de Erros") || messageException.Contains("Finalizada com Erro"))
                return "#FE2E2E";
            else if (messageException != null && ((messageException.Contains("Total de registros") && !messageException.Contains("Falhas: '0'")) || messageException.Contains("Observações")))
                return "#FF6600";
            else if (messageException == "Não existem dados a serem carregados")
                return "#585858";
            else if ((messageException.Contains("Total de registros")) && messageException.Contains("Falhas: '0'"))
            {
                if (messageException.Contains("Observações"))
                    return "#FF6600";
                else
                    return "#2E8B57";
            }
            else
                switch (status)
                {
                    case StatusJob.AGUARDANDO_EXECUCAO:
                        return "#585858";
                    case StatusJob.AGUARDANDO_PROCEDENCIA:
                        return "#585858";
                    case StatusJob.EM_EXECUCAO:
                        return "#0000FF";
                    case StatusJob.Processada:
                        return "#2E8B57";
                    case StatusJob.ProcessadaComEx:
                        return "#FE2E2E";
                    case StatusJob.Pausado:
                        return "#FAFAFA";
                    case StatusJob.Aguardando_Liberacao_do_Destino:
                        return "#585858";
                    case StatusJob.Abortado_por_Instabilidade_na_Rede:
                        return "#585858";
                    case StatusJob.Disponivel_para_Execucao:
                        return "#585858";
                    case StatusJob.Abortado_por_Limite_de_Erros:
                        return "#585858";
                    case StatusJob.SLEEP:
                        return "#585858";
                    // Any status not listed falls back to #9FF781.
                    default:
                        return "#9FF781";
                }
        }


        /// <summary>
        /// Switches the panel into scheduling mode for the current mapping. It loads the
        /// remote-system parameters, hides the extraction grid, shows the schedule group, resets
        /// the date and time pickers, builds the filter editor, and sets checkbox defaults from the
        /// connection and mapping. It throws ApplicationException when GetTypeMapping returns null
        /// or empty.
        /// </summary>
        private void InicializaComponentesProcessamento()
        {
            // This call must come first, because the filter loaders and the ContinueOnError step
            // below all read _dtSisRemParams.
            FillDtSisRemParams();

            grpAgendamento.Text = "Informações do Agendamento:  " + _codigoMapeamento;

            // Modifica Visibilidade de Botões
            rbgProcesso.Visible = false;
            rbgInterface.Visible = false;
            rbgProcesso2.Visible = true;
            rbgUpDown.Visible = false;
            btnProcessoProcessar.Enabled = false;

            dgvExtracoes.Enabled = false;
            pwSplitContainer1.Panel2.Enabled = true;
            pwSplitContainer1.Panel2Collapsed = false;


            // GroupSchedule
            grpAgendamento.Enabled = true;
            grpAgendamento.Visible = true;
            dgvExtracoes.Visible = false;

            // Inicializa variaveis de Interface
            dtpScheduleTime.Value = DateTime.Now;
            dtpScheduleDate.Value = DateTime.Now;
            // The interval picker is set to midnight today, which is a zero duration.
            dtpScheduleTimeInterval.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
            cbExecutionType.SelectedIndex = 0;

            string mapeamento = GetTypeMapping();

            if (string.IsNullOrEmpty(mapeamento))
                throw new ApplicationException("Não foi localizado o atributo '_idMapeamento'.");


            // WebService connections and Custom mappings hide the interface and update options
            // along with their messages.
            if (_conexao.Equals("WebService") || mapeamento == "Custom")
            {
                pwCheckProcessaInterface.Visible = false;
                pwCheckAtualizaRegistro.Visible = false;
                lbeMensagem.Visible = false;
                lbeMensagem2.Visible = false;
            }
            else
            {
                pwCheckProcessaInterface.Visible = true;
                pwCheckAtualizaRegistro.Visible = true;
                lbeMensagem.Visible = true;
                lbeMensagem2.Visible = true;
            }



           
           

            // One fixed mapping identifier uses the free-form Filters control; every other mapping
            // uses the grid-based FiltersGrid. In both cases the unused control is hidden.
            if (_idMapeamento == "{3cd76644-bf09-4cc0-a2cc-d25a7fc0917f}")
            {
                LoadFiltersViewToEditCustom();
                ucFiltersGrid.Visible = false;
            }
            else
            {
                LoadFiltersViewToEdit();
                ucFilters.Visible = false;
            }

            //Constantes
            pwCheckAtualizaRegistro.Visible = true;
            // These settings run after the branch above, so the update checkbox and its first
            // label end up visible even for WebService connections and Custom mappings.
            lbeMensagem.Visible = true;
            pwCheckAtualizaRegistro.Checked = true;
            pwCheckProcessaInterface.Checked = false;

            // This overrides the Checked = true set just above: only RFC connections keep the
            // update option checked by default.
            if(_conexao.Equals("RFC"))
                pwCheckAtualizaRegistro.Checked = true;
            else
                pwCheckAtualizaRegistro.Checked = false;

            _IdMapeamentoCurrentExpand = _idSistemaRemoto + _idMapeamento;

            // For the fixed mapping identifier, the update option is forced on and locked, which
            // overrides the RFC rule.
            if (_idMapeamento == "{3cd76644-bf09-4cc0-a2cc-d25a7fc0917f}")
            {
                pwCheckAtualizaRegistro.Enabled = false;
                pwCheckAtualizaRegistro.Checked = true;
            }
            else
                pwCheckAtualizaRegistro.Enabled = true;

            DataTable dt = _dtSisRemParams;
            // Only the first parameter row is used. An empty table leaves chkContinuarAposErro
            // unchanged.
            if (dt.Rows.Count > 0)
            {
                // ESP_PARAMS must hold a byte array; a DBNull value fails this cast.
                byte[] blobMap = (byte[])dt.Rows[0]["ESP_PARAMS"];
                ETLParams etlParams;
                etlParams = (ETLParams)Utils.DeSerializeObject(blobMap);
                chkContinuarAposErro.Checked = etlParams.ContinueOnError;              
            }

        }


        /// <summary>
        /// Builds a DevExpress filter control from the stored database filters. Target filters,
        /// when present, replace the source ones, because both calls write to filtros and
        /// filtroValueCustom. Columns come from the table structure of the table name that
        /// TrataFiltrosParentheses returns. Each column is prefixed with that name so it matches
        /// the [Table.Column] names in the filter text.
        /// </summary>
        private void LoadFiltersViewToEditCustom()
        {

            Thread loadingThread = new Thread(new ThreadStart(DisplayData));
            loadingThread.Start();
            // Row 0 is read without checking the row count, so _dtSisRemParams must not be empty.
            byte[] blobMap = (byte[])_dtSisRemParams.Rows[0]["ESP_PARAMS"];
            ETLParams etlParams;
            etlParams = (ETLParams)Utils.DeSerializeObject(blobMap);

            string filtros = string.Empty;
            bool isFilter = false;
            string filtroValueCustom = "";

            if (etlParams.DatabaseFiltersSource != null && etlParams.DatabaseFiltersSource.Count > 0)
            {
                // Besides building the text, this call adds column entries to _pdti and reports
                // the table name through filtroValueCustom.
                filtros = TrataFiltrosParentheses(etlParams.DatabaseFiltersSource.Values, out filtroValueCustom);
                isFilter = true;
            }

            if (etlParams.DatabaseFiltersTarget != null && etlParams.DatabaseFiltersTarget.Count > 0)
            {
                filtros = TrataFiltrosParentheses(etlParams.DatabaseFiltersTarget.Values, out filtroValueCustom);
                isFilter = true;
            }

            DataTable dtbValues = ETLDataUtils.GetTableStructure(base.WindowsProcTools, filtroValueCustom);

            DataTable dtbComplete = new DataTable(filtroValueCustom);


            foreach (DataColumn dc in dtbValues.Columns)
            {
                // The new columns are created with only a name, so each one gets the default
                // string type and shows its name as its caption.
                DataColumn column = new DataColumn(filtroValueCustom + "." + dc.ColumnName);
                dtbComplete.Columns.Add(column);
            }

            if (isFilter)
            {
                
                Dictionary<string, string> visCols = new Dictionary<string, string>();

                // Any earlier Filters control is removed first, so repeated calls do not stack
                // controls in the group.
                if (grpAgendamento.Controls.Contains(ucFilters))
                    grpAgendamento.Controls.Remove(ucFilters);

                ucFilters = new Filters();

                if (dtbComplete.Columns.Count > 0)
                {
                    // Filter columns are set only when the table structure returned at least one
                    // column; otherwise the control keeps its defaults.
                    ucFilters.ftcFilter.SetFilterColumnsCollection(GetFilterColumns(dtbComplete));                    
                    ucFilters.ftcFilter.VisibleColumns = visCols;
                    ucFilters.ftcFilter.Refresh();
                }


                ucFilters.Dock = System.Windows.Forms.DockStyle.Right;
                ucFilters.ftcFilter.FilterString = TrataParentheses(filtros);
                grpAgendamento.Controls.Add(ucFilters);
            }

            // When neither collection has filters, ucFilters is hidden. This can be a control
            // created by an earlier call, since no new one was built.
            if ((etlParams.DatabaseFiltersSource == null || etlParams.DatabaseFiltersSource.Count == 0) && (etlParams.DatabaseFiltersTarget == null || etlParams.DatabaseFiltersTarget.Count == 0))
            {
                ucFilters.Visible = false;
            }

            loadingThread = new Thread(new ThreadStart(HideData));
            loadingThread.Start();
        }

        /// <summary>
        /// Sends an empty delegate to the UI thread through Control.Invoke, so the worker thread
        /// waits until the UI thread processes it. The delegate itself has no visible effect.
        /// </summary>
        private void DisplayData()
        {
            this.Invoke(new MethodInvoker(() => { }));
        }

        /// <summary>
        /// Makes the same empty round trip to the UI thread as DisplayData.
        /// </summary>
        private void HideData()
        {
            this.Invoke(new MethodInvoker(() => { }));
        }

        /// <summary>
        /// Appends one column description to _pdti, so _pdti must already exist.
        /// TrataFiltrosParentheses creates it before calling this method.
        /// </summary>
        private void AddPWDColumnInfo(String tableName, String columnName, String type, String label, Boolean required)
        {
            PWDictionaryColumnInfo column = new PWDictionaryColumnInfo(tableName, columnName);
            column.SystemType = type;
            column.DisplayLabel = label;
            column.Required = required;
            _pdti.Add(column);
        }

        /// <summary>
        /// Parsing follows the current culture, so the same text can be classified differently on
        /// machines with different regional settings.
        /// </summary>
        private string VerificaType(string value)
        {
            DateTime testDate;
            if (DateTime.TryParse(value, out testDate))
            {
                return "System.DateTime";
            }
            return "System.String";

        }

        /// <summary>
        /// The grid-based filter path. It deserializes ETLParams from ESP_PARAMS, loads the mapping
        /// schema from the ETM_XML text into an ExtracaoDataSet, and hands both to a new
        /// FiltersGrid that replaces any earlier one. The grid is shown only when its
        /// _possuiFiltros flag is set after LoadFilters.
        /// </summary>
        private void LoadFiltersViewToEdit()
        {
            Thread loadingThread = new Thread(new ThreadStart(DisplayData));
            loadingThread.Start();
            byte[] blobMap = (byte[])_dtSisRemParams.Rows[0]["ESP_PARAMS"];
            ETLParams etlParams;
            etlParams = (ETLParams)Utils.DeSerializeObject(blobMap);
            ExtracaoDataSet extracaoDataSet = new ExtracaoDataSet();
            string mdmSchema = _dtSisRemParams.Rows[0]["ETM_XML"].ToString();
            // The XML text is encoded as UTF-8 bytes so that ReadXml can read it from a stream.
            byte[] bytes2 = System.Text.Encoding.UTF8.GetBytes(mdmSchema);
            Stream streamMdmSchema = new MemoryStream(bytes2);
            extracaoDataSet.ReadXml(streamMdmSchema);

            if (grpAgendamento.Controls.Contains(ucFiltersGrid))
                grpAgendamento.Controls.Remove(ucFiltersGrid);

            ucFiltersGrid = new FiltersGrid();
            grpAgendamento.Controls.Add(ucFiltersGrid);
            ucFiltersGrid.InitParams(extracaoDataSet, etlParams);
            ucFiltersGrid.LoadFilters();
            ucFiltersGrid.Dock = System.Windows.Forms.DockStyle.Right;
            ucFiltersGrid.Update();
            ucFiltersGrid.Refresh();
            ucFiltersGrid.Visible = ucFiltersGrid._possuiFiltros;

            loadingThread = new Thread(new ThreadStart(HideData));
            loadingThread.Start();
        }

        /// <summary>
        /// Collects the Nome value of every row in table order. An empty table gives an empty list.
        /// </summary>
        private List<string> RetornaEtapasExtracao(DataTable dt)
        {
            List<string> listEtpasExtracao = new List<string>();
            foreach (DataRow dr in dt.Rows)
                listEtpasExtracao.Add(dr["Nome"].ToString());

            return listEtpasExtracao;
        }

        /// <summary>
        /// Turns parameter lists into criteria text such as "[T.C] op 'x' AND". Parameters whose
        /// Value is a parenthesis marker emit "(" or ")" instead. Every parameter, markers
        /// included, is registered as a column in _pdti. Processing stops after the first parameter
        /// whose Condition is None. tabelaPai ends as the table part of the last parameter
        /// processed, or null when there are none.
        /// </summary>
        private string TrataFiltrosParentheses(Dictionary<int, ParameterList>.ValueCollection values, out string tabelaPai)
        {

            string ret = "";

            bool saida = false;
            tabelaPai = null;


            foreach (ParameterList pl in values)
            {
                foreach (ParameterInfo pi in pl)
                {
                    string pNameColumn = pi.Name;
                    string cNameColumn = pi.Name;

                    // Names are split on dots: "T.C" gives table T and column C, and "S.T.C" drops
                    // the leading part. Four or more parts throw. A name without a dot is used as
                    // both table and column.
                    if (pi.Name.Contains("."))
                    {
                        if (pi.Name.Split('.').Count() == 2)
                        {
                            pNameColumn = pi.Name.Split('.')[0].ToString();
                            cNameColumn = pi.Name.Split('.')[1].ToString();
                        }
                        else if (pi.Name.Split('.').Count() == 3)
                        {
                            pNameColumn = pi.Name.Split('.')[1].ToString();
                            cNameColumn = pi.Name.Split('.')[2].ToString();
                        }
                        else
                            throw new Exception(string.Format("Não foi possível aplicar o filtro: '{0}', na Definição dos Filtros!", pi.Name));

                    }

                    tabelaPai = pNameColumn;
                    // _pdti is created only when it is missing or has no table name. Later tables
                    // add their columns to the same instance under their own table names.
                    if (_pdti == null || string.IsNullOrEmpty(_pdti.TableName))
                        _pdti = new PWDictionaryTableInfo(pNameColumn);
                    AddPWDColumnInfo(pNameColumn, cNameColumn, VerificaType(pi.Value.ToString()), cNameColumn, true);

                    if (pi.Value.ToString().Equals("ParenthesesLeft"))
                        ret = string.Format("{0} ( {1}", ret, pi.Condition);
                    else if (pi.Value.ToString().Equals("ParenthesesRight"))
                        ret = string.Format("{0} ) {1}", ret, pi.Condition);
                    else
                        ret = string.Format("{0} [{1}] {2} '{3}' {4}", ret, pi.Name, GetOperatorValue(pi.Operation), pi.Value.ToString().Replace("'", "''"), pi.Condition);

                    // Condition None marks the last parameter. The flag set here also ends the
                    // outer loop, so later lists are ignored.
                    if (pi.Condition == Condition.None)
                    {
                        saida = true;
                        break;
                    }


                }
                if (saida)
                {
                    break;
                }

            }

            // The trailing connector is normalised to AND. Example: "[A.B] op 'x' None" becomes
            // "[A.B] op 'x' AND". Text ending in "OR" in any letter case has its last two
            // characters replaced in the same way.
            string result = ret.Trim();
            if (result.ToUpper().EndsWith("OR"))
                result = result.Remove(result.Length - 2) + "AND";
            else if (result.ToUpper().EndsWith("NONE"))
                result = result.Remove(result.Length - 4) + "AND";

            ret = result;
            return ret;
        }


        /// <summary>
        /// Creates one unbound filter column per table column, using its caption and name. Columns
        /// typed as object are presented as string, and GetEditor supplies the editor and clause
        /// class.
        /// </summary>
        private FilterColumnCollection GetFilterColumns(DataTable dtValues)
        {

            FilterColumnCollection filterColumns = new FilterColumnCollection();

            foreach (DataColumn column in dtValues.Columns)
            {
                FilterColumnClauseClass filterClause = FilterColumnClauseClass.Generic;
                RepositoryItem editor = GetEditor(column.DataType, out filterClause);

                filterColumns.Add(new UnboundFilterColumn(column.Caption, column.ColumnName,
                    column.DataType != typeof(object) ? column.DataType : typeof(string),
                    editor, filterClause));
            }

            return filterColumns;
        }

        /// <summary>
        /// Picks an editor and a filter clause class from the CLR type. Enums become a read-only
        /// lookup of their values, booleans a check box, integer types a spin editor, DateTime a
        /// date editor, strings a text editor, and Object the shared itemFilter lookup. Any other
        /// type code, such as Decimal or Double, gets a text editor with the Generic clause.
        /// </summary>
        private RepositoryItem GetEditor(Type type, out FilterColumnClauseClass columnClass)
        {
            if (type.IsEnum)
            {
                columnClass = FilterColumnClauseClass.Lookup;
                var rLookUpEdit = new RepositoryItemLookUpEdit();
                var eu = Enum.GetValues(type);
                EnumValues[] enums = new EnumValues[eu.Length];

                for (int i = 0; i < eu.Length; i++)
                {
                    // Each enum value is wrapped in EnumValues, and the lookup displays and
                    // returns that wrapper's "Enun" member.
                    enums[i] = new EnumValues((Enum)Enum.GetValues(type).GetValue(i));
                }
                rLookUpEdit.DataSource = enums;
                rLookUpEdit.DisplayMember = "Enun";
                rLookUpEdit.ValueMember = "Enun";
                rLookUpEdit.TextEditStyle = TextEditStyles.DisableTextEditor;
                return rLookUpEdit;
            }
            else
            {
                columnClass = FilterColumnClauseClass.Generic;
                switch (Type.GetTypeCode(type))
                {
                    case TypeCode.Boolean:
                        return new RepositoryItemCheckEdit();

                    case TypeCode.Int16:
                    case TypeCode.UInt16:
                    case TypeCode.Int32:
                    case TypeCode.UInt32:
                    case TypeCode.Int64:
                    case TypeCode.UInt64:
                        return new RepositoryItemSpinEdit();

                    case TypeCode.DateTime:
                        columnClass = FilterColumnClauseClass.DateTime;
                        return new RepositoryItemDateEdit();

                    case TypeCode.String:
                        columnClass = FilterColumnClauseClass.String;
                        return new RepositoryItemTextEdit();

                    case TypeCode.Object:
                        columnClass = FilterColumnClauseClass.Lookup;
                        // itemFilter is a single shared instance, so every Object column gets the
                        // same editor, and this setting changes it for all of them.
                        itemFilter.TextEditStyle = TextEditStyles.DisableTextEditor;
                        return itemFilter;



                }
                return new RepositoryItemTextEdit();
            }
        }

        /// <summary>
        /// Walks a filter tree and replaces a null value in any clause's single extra operand with
        /// an empty string. It always returns true: group nodes combine their children's results
        /// with AND, and clauses and all other nodes return true.
        /// </summary>
        private bool SetValidNodes(Node node)
        {
            if (node is GroupNode)
            {
                bool valid = true;
                foreach (INode subNode in (node as GroupNode).SubNodes)
                {
                    Node n = (Node)subNode;
                    valid = valid && SetValidNodes(n);
                }
                return valid;
            }
            else if (node is ClauseNode)
            {
                ClauseNode cNode = node as ClauseNode;
                // Only clauses with exactly one extra operand are changed; clauses with none or
                // several are left as they are.
                object[] operands = cNode.AdditionalOperands.ToArray();

                if (operands.Length == 1)
                {
                    // The cast expects an OperandValue. Any other criteria operator in that
                    // position throws InvalidCastException.
                    if (((OperandValue)operands[0]).Value == null)
                    {
                        ((OperandValue)operands[0]).Value = "";
                    }
                }
            }
            return true;
        }

    }
}
