/*
 * Schedules extraction tasks from the form and maintains the grids that show them. The run button
 * validates the filter grid and builds a pending ETL_PAINEL_PROCESSO row whose scheduled time
 * comes from the date and time pickers. It saves that row through the remote app server, defines
 * the task parameters, submits the task to the scheduler and refreshes the grid. The rest of the
 * code builds log summary text with frequency labels, supplies tooltips for the extraction grid,
 * colours log detail rows and toggles auto-refresh. It also keeps DicRowExpanded in step with
 * which master rows are open. Shared state includes the _procesTask flag, the Dic* collections,
 * _dtTableRegProcess, the cursor and the status-bar message.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Zallavel.Software.ETL.EXT.Common.CentralExtracao;
using Zallavel.Software.ETL.EXT.Common.Extracao;
using Zallavel.Software.ETL.EXT.Windows.CentralExtracao.Properties;
using Zallavel.Software.Framework.BaseClasses;
using Zallavel.Software.Framework.Windows.Classes.BaseClasses;
using Zallavel.Software.Framework.Windows.Classes.Security;
using Zallavel.Software.Framework.Windows.Forms.BaseForms;
using Zallavel.Software.Framework.Windows.Forms.BaseInterfaces;
using Zallavel.Software.Framework.Windows.Forms.Components;

namespace Zallavel.Software.ETL.EXT.Windows.CentralExtracao
{
    public partial class CentralExtracaoView : PanelTransaction, IDesktopForm
    {
        #region Event Click

        /// <summary>
        /// Validates the filter rows, then creates one scheduled extraction task. Failure paths
        /// that return early reset the cursor and the status bar themselves and skip the grid
        /// refresh at the end of the method.
        /// </summary>
        private void btnProcessoProcessar2_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Filter validation runs only when the filter grid reports filters; otherwise
            // scheduling starts at once.
            if (ucFiltersGrid._possuiFiltros)
            {
                // Each flag is set only when a row for that field exists with an empty value, so a
                // field with no row at all counts as filled.
                bool isParamMatriz = false;
                bool isParamFilial = false;
                for (int i = 0; i < ucFiltersGrid.grdFiltros.Rows.Count; i++)
                {
                    string tipo = "";
                    string campo = "";
                    string valor = "";
                    // Column 1 holds the filter type, column 2 the field name and column 4 the
                    // value; a null cell leaves the empty string.
                    if (ucFiltersGrid.grdFiltros.Rows[i].Cells[1].Value != null)
                        tipo = ucFiltersGrid.grdFiltros.Rows[i].Cells[1].Value.ToString().Trim();
                    if (ucFiltersGrid.grdFiltros.Rows[i].Cells[2].Value != null)
                        campo = ucFiltersGrid.grdFiltros.Rows[i].Cells[2].Value.ToString().Trim();
                    if (ucFiltersGrid.grdFiltros.Rows[i].Cells[4].Value != null)
                    {
                        // Removes every whitespace character, so "10, 20 ,30" becomes "10,20,30"
                        // and spaces cannot hide duplicates.
                        valor = Regex.Replace(ucFiltersGrid.grdFiltros.Rows[i].Cells[4].Value.ToString(), @"\s+", "");
                    }

                    if (tipo.Equals("Parâmetros da função") && campo.Equals("COD_MATRIZ") && string.IsNullOrEmpty(valor))
                        isParamMatriz = true;
                    if (tipo.Equals("Parâmetros da função") && campo.Equals("COD_FILIAL") && string.IsNullOrEmpty(valor))
                        isParamFilial = true;

                    if (tipo.Equals("Parâmetros da função") && campo.Equals("DOCNUM"))
                    {
                        // Number of pieces minus number of distinct pieces. For example,
                        // "10,20,10" gives 3 − 2 = 1 duplicate. An empty value splits into one
                        // empty piece and gives 0.
                        int totalDuplicados = valor.Split(',').Length - valor.Split(',').Distinct().ToArray().Length;
                        if (totalDuplicados != 0)
                            pwMessageBox.Show(totalDuplicados + " DOCNUM(s) estão em duplicidade no filtro e foram removidos!" + Environment.NewLine + "O Total de DOCNUM(s) a ser(em) processado(s) agora é: " + valor.Split(',').Distinct().ToArray().Length);

                        // The cell is always rewritten with the distinct list in first-occurrence
                        // order. This also stores the whitespace-stripped form even when nothing
                        // was duplicated.
                        var arrayValor = valor.Split(',').Distinct().ToArray();
                        ucFiltersGrid.grdFiltros.Rows[i].Cells[4].Value = String.Join(",", arrayValor);
                    }
                }
                // Exactly one of the two fields empty aborts the run. Both empty or both filled is
                // accepted.
                if ((isParamMatriz == true && isParamFilial == false) || ((isParamMatriz == false && isParamFilial == true)))
                {
                    pwMessageBox.Show("Não é possível processar uma extração informando apenas Matriz ou apenas Filial. Os dois campos devem ser preenchidos, ou nenhum deles.", MessageType.Warning);
                    this.sspBottom.Items["tssMessage"].Text = "";
                    this.sspBottom.Refresh();
                    this.Cursor = Cursors.Default;
                    return;
                }
            }

            // Marks task creation as in progress; the save-failure, success and exception paths of
            // the scheduling branch set it back to false.
            _procesTask = true;

            this.Cursor = Cursors.WaitCursor;
            this.sspBottom.Items["tssMessage"].Text = "Aguarde - Criando tarefa...";
            this.sspBottom.Refresh();

            string idTask = string.Empty;

            //VERIFICA SE A FREQUENCIA FOI INFORMADA
            if (string.IsNullOrEmpty(cbExecutionType.Text))
            {

                // With no frequency chosen, only this warning is shown and flow falls through to
                // the grid refresh at the end.
                pwMessageBox.Show("Favor preencher a frequência em que a extração será executada", MessageType.Warning);
            }
            else
            {
                // Restores the main ribbon groups and hides the scheduling panel, the same layout
                // that the cancel handler restores.
                rbgProcesso2.Visible = false;
                rbgUpDown.Visible = true;
                rbgProcesso.Visible = true;
                rbgInterface.Visible = true;
                dgvExtracoes.Enabled = true;
                pwSplitContainer1.Panel2.Enabled = false;
                pwSplitContainer1.Panel2Collapsed = true;
                grpAgendamento.Enabled = false;
                grpAgendamento.Visible = false;
                dgvExtracoes.Visible = true;

                // Loads _dtSisRemParams for the current remote system and mapping. Without a row
                // there is nothing to link the task to, so the run stops here.
                FillDtSisRemParams();

                if (_dtSisRemParams.Rows.Count <= 0)
                {
                    pwMessageBox.Show("Erro ao criar tarefa de extração. Mensagem: Não foram encontrados parâmetros para esta Extração, favor verificar no cadastro de Sistemas Remotos.", MessageType.Warning);
                    this.sspBottom.Items["tssMessage"].Text = "";
                    this.sspBottom.Refresh();
                    this.Cursor = Cursors.Default;
                    _procesTask = false;
                    return;
                }

                // Only the first parameter row is used; its ESP_ID becomes the foreign key of the
                // new panel row.
                _idSisRemParam = _dtSisRemParams.Rows[0]["ESP_ID"].ToString();

                // Configures DefaultRemote to return full data filtered by ESP_ID and merges the
                // result into the dataset. This way ETL_PAINEL_PROCESSO holds that parameter set's
                // rows before the new row is added.
                DefaultRemote.ParentObject = this;
                DefaultRemote.BusinessObjectClientInfo.MetadataOnly = false;
                DefaultRemote.BusinessObjectClientInfo.OnDemand = false;
                DefaultRemote.BusinessObjectClientInfo.ParameterList.Clear();
                DefaultRemote.BusinessObjectClientInfo.ParameterList.AddParameter("ESP_ID",
                                                                                  Operator.Equal, _idSisRemParam);

                dsCentralExtracao.Merge(DefaultRemote.Open());

                // The job key is the remote system id followed by the mapping id. The mapping id
                // is also added to DicRowExpanded, without duplicates, so its row is tracked as
                // expanded.
                string idJob = string.Concat(_idSistemaRemoto, _idMapeamento);

                _currentExtraction = idJob;

                DicStateRowExpanded.Add(idJob.ToString());

                if (!DicRowExpanded.Contains(_idMapeamento))
                    DicRowExpanded.Add(_idMapeamento);

                string idReg = String.Empty;

                try
                {
                    // In Desktop mode the owner is the upper-cased framework host; otherwise it is
                    // "ADDRESS:PORT" upper-cased. It is stored as TASK_OWNER and passed to the
                    // scheduler.
                    string clientId;

                    if (WindowsProcTools.ZallavelDesktop.DesktopType == ZallavelDesktopType.Desktop)
                        clientId = WindowsProcTools.AuthenticationInfo.FrameworkHost.ToUpper();
                    else
                        clientId = string.Format("{0}:{1}", WindowsProcTools.AuthenticationInfo.ClientAddress, WindowsProcTools.ServerPort).ToUpper();

                    // Criando registro no painel:
                    DataRow dr = dsCentralExtracao.ETL_PAINEL_PROCESSO.NewRow();

                    // Takes the day from the date picker and the time of day from the time picker.
                    // A date control showing 14:22 and a time control showing 09:30 give that day
                    // at 09:30.
                    DateTime dtProcessamento;
                    var dtAux = dtpScheduleDate.Value;
                    dtAux = dtAux.Date;
                    dtProcessamento = dtAux.Add(dtpScheduleTime.Value.TimeOfDay);

                    // Two separate GUIDs: idTask becomes TASK_ID for the scheduler, and idReg
                    // becomes the EPP_ID row key. idReg is assigned before anything can fail, so
                    // the catch block can delete the row.
                    idTask = Utils.NewGuid();
                    idReg = Utils.NewGuid();

                    dr["EPP_ID"] = idReg;
                    dr["ESP_ID"] = _idSisRemParam;

                    dr["USR_ID"] = this.WindowsProcTools.UserId;
                    dr["EPP_DATA_PROCESSAMENTO"] = dtProcessamento;
                    dr["EPP_DATA_ULT_ALTERACAO"] = DateTime.Now;
                    // New tasks start as Pending. The log summary is built from the combo index
                    // and the scheduled time, with no second time value.
                    dr["EPP_STATUS"] = StatusJob.Pending;
                    dr["EPP_LOG_RESUMO"] = LogResumoFreqAgend(cbExecutionType.SelectedIndex, "Tarefa Agendada", dtProcessamento, null);
                    // The combo's SelectedIndex is stored as the frequency code, so the combo
                    // order must match the codes 0–5 that LogResumoFreqAgend translates.
                    dr["EPP_FREQUENCIA"] = cbExecutionType.SelectedIndex;
                    dr["EPP_REGISTROS_ENCONTRADOS"] = DBNull.Value;
                    dr["EPP_REGISTROS_PROCESSADOS"] = DBNull.Value;
                    dr["EPP_VIEW"] = 0;
                    dr["TASK_ID"] = idTask;
                    dr["TASK_OWNER"] = clientId;
                    dr["PWFCCID"] = Guid.NewGuid();
                    // The "update record" checkbox state is stored in EPP_PARAMS_ADICIONAIS.
                    dr["EPP_PARAMS_ADICIONAIS"] = pwCheckAtualizaRegistro.Checked;

                    byte[] paramSisRemoto = (byte[])_dtSisRemParams.Rows[0]["ESP_PARAMS"];

                    dsCentralExtracao.ETL_PAINEL_PROCESSO.Rows.Add(dr);

                    // Only the pending changes, here the new row, are sent to ApplyChanges in a
                    // separate DataSet; the server reports success through the ref flag.
                    if (dsCentralExtracao.ETL_PAINEL_PROCESSO.GetChanges() != null)
                    {
                        bool retorno = false;
                        DataSet ds = new DataSet();
                        ds.Tables.Add(dsCentralExtracao.ETL_PAINEL_PROCESSO.GetChanges());
                        DefaultRemote.AppServer.ApplyChanges(DefaultRemote.BusinessObjectClientInfo, ds, ref retorno, WindowsProcTools.SessionID);

                        if (!retorno)
                        {
                            // RejectChanges drops the locally added row. The grid refresh happens
                            // here because the return skips the one at the end of the method.
                            dsCentralExtracao.ETL_PAINEL_PROCESSO.RejectChanges();
                            pwMessageBox.Show("Não foi possível salvar o registro!", MessageType.Warning);
                            _procesTask = false;
                            AtualizaGrid(true);
                            this.sspBottom.Items["tssMessage"].Text = "";
                            this.sspBottom.Refresh();
                            this.Cursor = Cursors.Default;
                            return;
                        }
                        // Marks the row as saved so a later GetChanges does not send it again.
                        dsCentralExtracao.ETL_PAINEL_PROCESSO.AcceptChanges();
                    }
                    // The panel row is saved before the parameters are defined and the task is
                    // submitted. If either of these calls throws, the catch block deletes the
                    // saved row by idReg.
                    DefineParametrosExtracao(idTask);

                    SubmeterExecucaoScheduler(idTask, clientId, _codigoMapeamento);

                    // Records the task's initial status under its task id; the ContainsKey check
                    // avoids an exception on a repeated key.
                    if (!DicJobStatus.ContainsKey(idTask))
                        DicJobStatus.Add(idTask, (int)dr["EPP_STATUS"]);

                    this.sspBottom.Items["tssMessage"].Text = "";
                    this.sspBottom.Refresh();
                    _procesTask = false;
                    this.Cursor = Cursors.Default;

                }
                catch (Exception err)
                {
                    // Shows the error, then writes message, stack trace and inner exception
                    // details to the "PW.ETL" event log.
                    pwMessageBox.Show("Erro ao criar tarefa de extração.", err.Message, err.StackTrace);

                    string msgErro = "Erro ao criar tarefa de extração. Mensagem: " + err.Message;
                    if (!string.IsNullOrEmpty(err.StackTrace))
                        msgErro += " - StackTrace: " + err.StackTrace;

                    if (err.InnerException != null)
                    {
                        msgErro += " - InnerException: " + err.InnerException.Message;
                        if (!string.IsNullOrEmpty(err.InnerException.StackTrace))
                            msgErro += " - InnerException-StackTrace: " + err.InnerException.StackTrace;
                    }

                    ETLUtils.ETLWriteEventLog("PW.ETL", msgErro, EventLogEntryType.Error);

                    // Se nao conseguir criar a task e registro existir, remove.
                    dsCentralExtracao.ETL_PAINEL_PROCESSO.RejectChanges();
                    // RejectChanges clears any unsaved local row. RemoveRegPainel deletes the row
                    // on the server, which matters when ApplyChanges succeeded before a later step
                    // threw. idReg is empty only if the failure came before it was assigned.
                    if (!string.IsNullOrEmpty(idReg))
                        server.RemoveRegPainel(idReg);

                    this.sspBottom.Items["tssMessage"].Text = "";
                    this.sspBottom.Refresh();
                    this.Cursor = Cursors.Default;
                    _procesTask = false;
                }
            }

            // Reached after success, after the missing-frequency warning and after a caught
            // exception, but not after an early return.
            AtualizaGrid(true);

            this.sspBottom.Items["tssMessage"].Text = "";
            this.sspBottom.Refresh();
            this.Cursor = Cursors.Default;
        }

        #endregion Event Click

        #region BackgroundWorker

        /// <summary>
        /// The worker does no work of its own: reporting progress 0 makes OpenClose run in
        /// ProgressChanged, which BackgroundWorker raises on the UI thread.
        /// </summary>
        private void bgw_DoWork(object sender, DoWorkEventArgs e)
        {
            bgw.ReportProgress(0);
        }

        private void bgw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            OpenClose(CollapseAction.Open);
        }

        /// <summary>
        /// Clears the status-bar message once the worker finishes.
        /// </summary>
        private void bgw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.sspBottom.Items["tssMessage"].Text = "";
            this.sspBottom.Refresh();
        }

        #endregion BackgroundWorker

        /// <summary>
        /// Builds log text as base log, then frequency label, then an optional " - Proxima Execução
        /// (date)" suffix when the computed time is later than now. A null freq or an unknown code
        /// returns the base log alone.
        /// </summary>
        public string LogResumoFreqAgend(object freq, object log, object dtScheduler = null, object dtSchedulerTime = null)
        {
            string logDefault = string.Empty;
            if (log != null)
                logDefault = log.ToString();

            string dtHrExecucao = string.Empty;

            try
            {
                // With both time values present and different, the second value's time of day is
                // added to the full first value, so 10:00 plus 08:30 gives 18:30. Equal values
                // give DateTime.Now, which never passes the "later than now" test. With one value,
                // dt is that value, as in the run button's call.
                if (dtScheduler != null && dtScheduler != DBNull.Value)
                {
                    DateTime dt = Convert.ToDateTime(dtScheduler);

                    if (dtSchedulerTime != null && dtSchedulerTime != DBNull.Value)
                    {
                        if (Convert.ToDateTime(dtScheduler) != Convert.ToDateTime(dtSchedulerTime))
                            dt = dt.Add(Convert.ToDateTime(dtSchedulerTime).TimeOfDay);
                        else
                            dt = DateTime.Now;
                    }

                    // The pt-BR culture and the quoted slashes fix the output as dd/MM/yyyy
                    // HH:mm:ss whatever the machine culture is.
                    System.Globalization.CultureInfo myCIintl = new System.Globalization.CultureInfo("pt-BR");

                    if (dt > DateTime.Now)
                        dtHrExecucao = string.Format(" - Proxima Execução ({0})", dt.ToString("dd'/'MM'/'yyyy HH:mm:ss", myCIintl));
                }
            }
            catch (Exception)
            {
            }

            // Unreadable dates were swallowed above and only leave the suffix empty. Here a
            // non-numeric freq throws, because this conversion is outside the try block.
            if (freq != null)
            {
                int valfreq = Convert.ToInt32(freq);

                // Code 0 means no repetition, so only the next-execution suffix is added.
                if (valfreq == 0)
                    return logDefault + dtHrExecucao;

                // A log that already has a frequency label is returned unchanged, without a second
                // label and without the next-execution suffix.
                if (logDefault.Contains("Frequência"))
                    return logDefault;

                if (valfreq == 1)
                    return logDefault + " - Frequência: Toda hora" + dtHrExecucao;
                if (valfreq == 2)
                    return logDefault + " - Frequência: Todo dia" + dtHrExecucao;
                if (valfreq == 3)
                    return logDefault + " - Frequência: Toda semana" + dtHrExecucao;
                if (valfreq == 4)
                    return logDefault + " - Frequência: Toda mês" + dtHrExecucao;
                if (valfreq == 5)
                    return logDefault + " - Frequência: Por Periodo" + dtHrExecucao;
            }

            return logDefault;
        }

        /// <summary>
        /// Returns the same frequency labels as LogResumoFreqAgend without log or date. Null, 0 and
        /// unknown codes all give an empty string.
        /// </summary>
        public string FrequenciaAgendamentoTexto(object freq)
        { 
            if (freq != null)
            {
                int valfreq = Convert.ToInt32(freq);

                if (valfreq == 0)
                    return string.Empty;

                if (valfreq == 1)
                    return " - Frequência: Toda hora" ;
                if (valfreq == 2)
                    return " - Frequência: Todo dia" ;
                if (valfreq == 3)
                    return " - Frequência: Toda semana" ;
                if (valfreq == 4)
                    return " - Frequência: Toda mês" ;
                if (valfreq == 5)
                    return " - Frequência: Por Periodo";
            }

            return string.Empty;
        }


        /// <summary>
        /// Leaves scheduling without creating a task: restores the same layout as a successful run,
        /// then reopens the view through OpenClose.
        /// </summary>
        private void btnProcessoCancelar2_ItemClick(object sender, ItemClickEventArgs e)
        {
            rbgProcesso2.Visible = false;
            rbgUpDown.Visible = true;
            rbgProcesso.Visible = true;
            rbgInterface.Visible = true;
            dgvExtracoes.Enabled = true;
            pwSplitContainer1.Panel2.Enabled = false;
            pwSplitContainer1.Panel2Collapsed = true;
            grpAgendamento.Enabled = false;
            grpAgendamento.Visible = false;
            dgvExtracoes.Visible = true;
            OpenClose(CollapseAction.Open);
        }

        #region Grid Events

        /// <summary>
        /// Supplies tooltips only over dgvExtracoes cells. A non-empty Codigo shows code and
        /// connection; otherwise the Log and LogImage columns get their own text, and any other
        /// cell clears the tooltip.
        /// </summary>
        private void toolTipController1_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (e.SelectedControl == (dgvExtracoes))
            {
                GridView view = dgvExtracoes.GetViewAt(e.ControlMousePosition) as GridView;

                if (view != null)
                {
                    GridHitInfo hi = view.CalcHitInfo(e.ControlMousePosition);

                    if (hi.InRowCell)
                    {
                        string codigo = (string)view.GetRowCellValue(hi.RowHandle, grvMapeamentos.Columns["Codigo"]);
                        string log = (string)view.GetRowCellValue(hi.RowHandle, grvLogs.Columns["Log"]);

                        if (!string.IsNullOrEmpty(codigo))
                        {
                            codigo = codigo + ": " + (string)view.GetRowCellValue(hi.RowHandle, grvMapeamentos.Columns["Conexao"]);

                            // The info object combines hit area and row handle, so each row counts
                            // as a separate tooltip object and the text updates as the cursor
                            // moves between rows.
                            object info = hi.HitTest.ToString() + hi.RowHandle.ToString();

                            e.Info = new DevExpress.Utils.ToolTipControlInfo(info, codigo);
                        }
                        else if (!string.IsNullOrEmpty(log) && hi.Column.FieldName == "Log")
                        {
                            object info = hi.HitTest.ToString() + hi.RowHandle.ToString();

                            // For running tasks, counts from _dtTableRegProcess replace the grid's
                            // values when a row with the same TASK_ID exists.
                            if (log.Contains("Tarefa em Execução"))
                            {
                                string registrosEncontrados = (string)view.GetRowCellValue(hi.RowHandle, grvLogs.Columns["RegistrosEncontrados"]);
                                string registrosProcessados = (string)view.GetRowCellValue(hi.RowHandle, grvLogs.Columns["RegistrosProcessados"]);
                                string taskId = (string)view.GetRowCellValue(hi.RowHandle, grvLogs.Columns["TaskId"]);

                                if (_dtTableRegProcess != null && _dtTableRegProcess.Rows != null && _dtTableRegProcess.Rows.Count > 0)
                                {
                                    // Doubling apostrophes keeps the Select filter valid for task
                                    // ids that contain one; a null id matches nothing.
                                    DataRow[] rows = _dtTableRegProcess.Select(string.Format("TASK_ID = '{0}'", (taskId ?? string.Empty).Replace("'", "''")));

                                    if (rows != null && rows.Count() > 0)
                                    {
                                        registrosEncontrados = rows[0]["EPP_REGISTROS_ENCONTRADOS"].ToString();
                                        registrosProcessados = rows[0]["EPP_REGISTROS_PROCESSADOS"].ToString();
                                    }
                                }

                                // Counts are appended only when a found count exists; the
                                // processed count is added only if it is also present.
                                if (!string.IsNullOrEmpty(registrosEncontrados))
                                {
                                    if (!string.IsNullOrEmpty(registrosProcessados))
                                        log = string.Format("{0} - Registros Encontrados: '{1}' - Registros Processados: '{2}'", log, registrosEncontrados, registrosProcessados);
                                    else
                                        log = string.Format("{0} - Registros Encontrados: '{1}' ", log, registrosEncontrados);
                                }
                            }

                            e.Info = new DevExpress.Utils.ToolTipControlInfo(info, log);
                        }
                        else if (!string.IsNullOrEmpty(log) && hi.Column.FieldName == "LogImage")
                        {
                            log = "Detalhes";

                            object info = hi.HitTest.ToString() + hi.RowHandle.ToString();

                            e.Info = new DevExpress.Utils.ToolTipControlInfo(info, log);
                        }
                        else
                            e.Info = null;

                    }
                }
            }
        }

        /// <summary>
        /// When a log group opens, each log id is coloured only once, tracked through ListIdLogs.
        /// Logs whose details were already viewed (ViewDetail not 0) stay black; the others get a
        /// colour based on their status.
        /// </summary>
        private void grvLogs_GroupRowExpanded(object sender, DevExpress.XtraGrid.Views.Base.RowEventArgs e)
        {
            if (sender == null)
                return;

            GridView view = sender as GridView;
            ListGrvLogs.Add(view);

            // Assumes the view's data source is a collection of Logs and uses its count as the row
            // range.
            int count = ((ICollection<Logs>)view.DataSource).Count;

            for (int j = 0; j < count; j++)
            {
                Logs log = (Logs)view.GetRow(j);

                if (!ListIdLogs.Exists(x => x.Id.Equals(log.Id)))
                {
                    ListIdLogs.Add(log);

                    string color = "#000000";

                    if (log.ViewDetail == 0)
                        color = GetColorByStatus(log.Status, log.Log);

                    _CellColorHelper = new CellColorHelper(view);

                    _CellColorHelper.SetCellColor(j, view.Columns[0], ColorTranslator.FromHtml(color), log.ViewDetail);
                    _CellColorHelper.SetCellColor(j, view.Columns[1], ColorTranslator.FromHtml(color), log.ViewDetail);
                    _CellColorHelper.SetCellColor(j, view.Columns[2], ColorTranslator.FromHtml(color), log.ViewDetail);
                    _CellColorHelper.SetCellColor(j, view.Columns[3], ColorTranslator.FromHtml(color), log.ViewDetail);

                    // Removing before adding keeps exactly one RowStyle subscription, even though
                    // this runs for every new log row.
                    view.RowStyle -= new RowStyleEventHandler(masterView_RowStyle);
                    view.RowStyle += new RowStyleEventHandler(masterView_RowStyle);
                }
            }
        }



        #endregion

        /// <summary>
        /// Clears the selection on every data source change so no row appears selected after a
        /// refresh.
        /// </summary>
        private void dgvExtracoes_DataSourceChanged(object sender, EventArgs e)
        {
            grvMain.ClearSelection();
        }

        /// <summary>
        /// The desktop shell opens this form modally.
        /// </summary>
        public override DesktopFormShowMode GetShowFormMode()
        {
            return DesktopFormShowMode.Modal;
        }

        /// <summary>
        /// Turning auto-refresh on refreshes the grid, reloads _dtTableRegProcess and starts both
        /// background workers. Turning it off only clears the flag and swaps the icon; no worker is
        /// stopped here.
        /// </summary>
        private void btnAtualizaAuto_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (_atualizaAutomatic)
            {
                _atualizaAutomatic = false;
                btnAtualizaAuto.LargeGlyph = Resources.RefreshOffStop;
            }
            else
            {
                _atualizaAutomatic = true;
                btnAtualizaAuto.LargeGlyph = Resources.RefreshOn;

                AtualizaGrid(true);
                _dtTableRegProcess = server.RecuperaRegProcess(WindowsProcTools.SessionID);
                try
                {
                    // The IsBusy checks avoid the exception RunWorkerAsync throws on a worker that
                    // is still running.
                    if (!_bgThreadAtualizador.IsBusy)
                        _bgThreadAtualizador.RunWorkerAsync();

                    if (!_bgThreadRegProcess.IsBusy)
                        _bgThreadRegProcess.RunWorkerAsync();
                }
                catch (Exception err)
                {
                    pwMessageBox.Show("Erro ao Iniciar Thread Central Extração", err.Message, err.StackTrace);

                    string errMsg = "Erro ao Iniciar Thread Central Extração: " + err.Message;

                    if (!string.IsNullOrEmpty(err.StackTrace))
                        errMsg += " - StackTrace: " + err.StackTrace;

                    if (err.InnerException != null)
                    {
                        errMsg += " - InnerException: " + err.InnerException.Message;
                        if (!string.IsNullOrEmpty(err.InnerException.StackTrace))
                            errMsg += " - InnerException-StackTrace: " + err.InnerException.StackTrace;
                    }

                    ETLUtils.ETLWriteEventLog("PW.ETL", errMsg, EventLogEntryType.Error);
                }


            }
        }

        /// <summary>
        /// ExpandCollapse reads _agrupado before it is flipped. The first click collapses all rows
        /// and sets the caption to "Expandir"; the next click expands them again. The caption names
        /// the next action.
        /// </summary>
        private void btnAgruparExpandir_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExpandCollapse();

            if (_agrupado)
            {
                _agrupado = false;
                btnAgruparExpandir.LargeGlyph = Resources.AagruparGrid;
                btnAgruparExpandir.Caption = "Agrupar";
            }
            else
            {
                _agrupado = true;
                btnAgruparExpandir.LargeGlyph = Resources.ExpandirGrid;
                btnAgruparExpandir.Caption = "Expandir";
            }
        }

        /// <summary>
        /// Expands or collapses every master row according to _agrupado. _expandCollapse is false
        /// for the whole bulk pass and is restored in finally, together with EndUpdate, so
        /// repainting resumes even if the loop throws.
        /// </summary>
        private void ExpandCollapse()
        {
            lock (grvMain)
            {
                _expandCollapse = false;
                try
                {
                    grvMain.BeginUpdate();
                    for (int i = 0; i < grvMain.RowCount; i++)
                    {
                        if (!_agrupado)
                            grvMain.CollapseMasterRow(i);
                        else
                            grvMain.ExpandMasterRow(i);
                    }
                }
                finally
                {
                    grvMain.EndUpdate();
                    _expandCollapse = true;
                }
            }
        }

        /// <summary>
        /// Removes the collapsed row's Id from DicRowExpanded. A missing Id column or null value
        /// throws and is silently ignored.
        /// </summary>
        private void grvMain_MasterRowCollapsed(object sender, DevExpress.XtraGrid.Views.Grid.CustomMasterRowEventArgs e)
        {
            try
            {
                string idRow = ((GridView)sender).GetRowCellValue(e.RowHandle, ((GridView)sender).Columns["Id"]).ToString();

                if (DicRowExpanded.Contains(idRow))
                    DicRowExpanded.Remove(idRow);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Adds the expanded row's Id to DicRowExpanded without duplicates. Errors are swallowed
        /// like in the collapse handler.
        /// </summary>
        private void grvMain_MasterRowExpanded(object sender, DevExpress.XtraGrid.Views.Grid.CustomMasterRowEventArgs e)
        {
            try
            {
                string idRow = ((GridView)sender).GetRowCellValue(e.RowHandle, ((GridView)sender).Columns["Id"]).ToString();

                if (!DicRowExpanded.Contains(idRow))
                    DicRowExpanded.Add(idRow);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Applies the same collapse tracking to the mapping-level grid, sharing DicRowExpanded
        /// with the main grid.
        /// </summary>
        private void grvMapeamentos_MasterRowCollapsed(object sender, DevExpress.XtraGrid.Views.Grid.CustomMasterRowEventArgs e)
        {
            try
            {
                string idRow = ((GridView)sender).GetRowCellValue(e.RowHandle, ((GridView)sender).Columns["Id"]).ToString();

                if (DicRowExpanded.Contains(idRow))
                    DicRowExpanded.Remove(idRow);
            }
            catch (Exception)
            {
            }
        }

    }
}
