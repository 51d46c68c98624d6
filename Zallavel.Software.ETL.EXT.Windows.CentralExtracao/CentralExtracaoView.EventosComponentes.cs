/*
 * Event handlers for the extraction central panel: toolbar buttons, configuration editors, the
 * remote-system lookup, the name filter box and the log and mapping grids. Most handlers follow
 * one pattern: write a status text to sspBottom, refresh it so it paints before a blocking server
 * call, do the work, then blank the status and restore the cursor. Flags such as _procesLog and
 * _procesTask are held true only while a handler's server work runs. The remote-system,
 * log-cleanup and PDF-export handlers end by reloading data through LoadSistemasConfig,
 * AtualizaGrid or PreencheDadosInterface, and the log grid draws progress images built by
 * ImageProgressBar.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Zallavel.Software.ETL.EXT.Common.CentralExtracao;
using Zallavel.Software.ETL.EXT.Common.Extracao;
using Zallavel.Software.Framework.BaseClasses;
using Zallavel.Software.Framework.Windows.Classes.BaseClasses;
using Zallavel.Software.Framework.Windows.Classes.Components;
using Zallavel.Software.Framework.Windows.Forms.BaseForms;
using Zallavel.Software.Framework.Windows.Forms.BaseInterfaces;
using Zallavel.Software.Framework.Windows.Forms.Components;

namespace Zallavel.Software.ETL.EXT.Windows.CentralExtracao
{
    public partial class CentralExtracaoView : PanelTransaction, IDesktopForm
    {
        #region Chamadas dos Componentes

        #region DevExpress.XtraBars.BarManager

        #region barButtonItem

        #region barLogInterface

        /// <summary>
        /// Opens the trace dialog for the interface task in _taskInterface, with _procesLog held
        /// true while the server calls and the modal dialog run.
        /// </summary>
        private void btnLogInterface_ItemClick(object sender, ItemClickEventArgs e)
        {
            _procesLog = true;
            // The Refresh calls repaint the status strip at once, because the synchronous server
            // calls below keep the UI thread busy until they return.
            sspBottom.Items["tssMessage"].Text = "Carregando...";
            sspBottom.Refresh();

            try
            {
                SchedulerJob schedulerJob = server.GetTaskFromDatabase(_taskInterface);
                // The job's SaveDefaultLogInfo flag selects the log source: false loads a list of
                // log entries by task id, and true loads one log record keyed by both task id and
                // scheduler id.
                if (!schedulerJob.SaveDefaultLogInfo)
                    schedulerJob.ScheduledListInformation = server.GetSchedulerListLogInfo(schedulerJob.Scd_TaskId);
                else
                    schedulerJob.Scd_LogInfo = server.GetSchedulerLogInfo(schedulerJob.Scd_TaskId, schedulerJob.Scd_Id);

                // The dialog is built with the loaded job passed as its only constructor argument,
                // so the log data must be attached before this point.
                JobTraceInfoView jobTraceInfoView = Activator.CreateInstance(typeof(JobTraceInfoView), schedulerJob)
                    as JobTraceInfoView;

                jobTraceInfoView.FormBorderStyle = FormBorderStyle.FixedDialog;
                jobTraceInfoView.ShowDialog();
            }
            catch (Exception ex)
            {
                // Message, stack trace and any inner exception go to the Windows event log, while
                // the user only sees a generic message pointing to the interface execution screen.
                string msg = string.Format("Erro ao recuperar os dados da Interface: {0} - StackTrace: {1}.",
                    ex.Message, ex.StackTrace);
                if (ex.InnerException != null)
                    msg += string.Format("InnerException: {0} - StackTrace: {1}.", ex.InnerException.Message,
                        ex.InnerException.StackTrace);
                ETLUtils.ETLWriteEventLog("PW.ETL", msg, EventLogEntryType.Error);
                pwMessageBox.Show(
                    "Não foi recuperar as Informações da Interface, favor utilizar a tela de Execução de Interface para verificar o Log e os Erros do Processo!",
                    MessageType.Error);
               _procesLog = false;
                sspBottom.Items["tssMessage"].Text = " ";
                sspBottom.Refresh();
            }

            // This runs on both the success and the error path, so the interface data is reloaded
            // and the flag and status are reset whether or not the dialog opened.
            PreencheDadosInterface();
            _procesLog = false;
            sspBottom.Items["tssMessage"].Text = " ";
            sspBottom.Refresh();
        }

        /// <summary>
        /// Evento para finalizar os Thread's assim q o form fecha 
        /// </summary>
        private void CentralExtracaoView_FormClosed(object sender, FormClosedEventArgs e)
        {
            // _formClosed is set before the workers are asked to stop, and only workers reporting
            // IsBusy receive CancelAsync.
            _formClosed = true;
            if (_bgThreadAtualizador.IsBusy)
                _bgThreadAtualizador.CancelAsync();
            if (_bgThreadLogInterface.IsBusy)
                _bgThreadLogInterface.CancelAsync();
            if (_bgThreadRegProcess.IsBusy)
                _bgThreadRegProcess.CancelAsync();
        }

        #endregion

        #region Config

        #region barNumDias

        /// <summary>
        /// Validates the day-count editor: a value that parses as an int, such as "30", is stored
        /// in _numDias and enables Save, while "3.5" or an empty value shows an error, puts the
        /// last good _numDias back in the editor and disables Save.
        /// </summary>
        private void barNumDias_EditValueChanged(object sender, EventArgs e)
        {
            int test;
            if (barNumDias.EditValue != null && int.TryParse(barNumDias.EditValue.ToString(), out test))
            {
                // int.TryParse already proved the text is an integer; the parsed result in test is
                // not used, and Convert.ToInt32 converts the EditValue again.
                _numDias = Convert.ToInt32(barNumDias.EditValue);
                btConfigSalvar.Enabled = true;
            }
            else
            {
                pwMessageBox.Show(
                        "Valor informado para 'Exibir execuções dos últimos dias' invalido. Favor preencher utilizando apenas números inteiros.",
                        MessageType.Error);
                barNumDias.EditValue = _numDias;
                btConfigSalvar.Enabled = false;
            }
        }

        #endregion

        #region barErrorLimite

        /// <summary>
        /// Same validate-or-revert rule as barNumDias, applied to _errorLimit.
        /// </summary>
        private void barErrorLimite_EditValueChanged(object sender, EventArgs e)
        {
            int test;
            if (barErrorLimite.EditValue != null && int.TryParse(barErrorLimite.EditValue.ToString(), out test))
            {
                _errorLimit = Convert.ToInt32(barErrorLimite.EditValue);
                btConfigSalvar.Enabled = true;
            }
            else
            {
                pwMessageBox.Show(
                        "Valor informado para 'Limite de Erros para o Processo' invalido. Favor preencher utilizando apenas números inteiros.",
                        MessageType.Error);
                barErrorLimite.EditValue = _errorLimit;
                btConfigSalvar.Enabled = false;
            }
        }

        #endregion

        #region btnConfigTimeOutSAP

        /// <summary>
        /// Same validate-or-revert rule, applied to _timeOutSap; the editor's caption gives this
        /// value in minutes.
        /// </summary>
        private void btnConfigTimeOutSAP_EditValueChanged(object sender, EventArgs e)
        {
            int test;
            if (btnConfigTimeOutSAP.EditValue != null && int.TryParse(btnConfigTimeOutSAP.EditValue.ToString(), out test))
            {
                _timeOutSap = Convert.ToInt32(btnConfigTimeOutSAP.EditValue);
                btConfigSalvar.Enabled = true;
            }
            else
            {
                pwMessageBox.Show(
                        "Valor informado para 'Time Out Sap (min.)' invalido. Favor preencher utilizando apenas números inteiros.",
                        MessageType.Error);
                btnConfigTimeOutSAP.EditValue = _timeOutSap;
                btConfigSalvar.Enabled = false;
            }
        }

        #endregion

        #region barBachSizeOra

        /// <summary>
        /// Same validate-or-revert rule, applied to _oracleBatchSize.
        /// </summary>
        private void barBachSizeOra_EditValueChanged(object sender, EventArgs e)
        {
            int test;
            if (barBachSizeOra.EditValue != null && int.TryParse(barBachSizeOra.EditValue.ToString(), out test))
            {
                _oracleBatchSize = Convert.ToInt32(barBachSizeOra.EditValue);
                btConfigSalvar.Enabled = true;
            }
            else
            {
                pwMessageBox.Show(
                        "Valor informado para 'Tamanho do Batch para Oracle' invalido. Favor preencher utilizando apenas números inteiros.",
                        MessageType.Error);
                barBachSizeOra.EditValue = _oracleBatchSize;
                btConfigSalvar.Enabled = false;
            }
        }

        #endregion

        #region btnExportPDFs_ItemClick

        /// <summary>
        /// Writes every stored layout PDF into a folder the user picks; users outside the checked
        /// role get no message, and the click does nothing.
        /// </summary>
        private void btnExportPDFs_ItemClick(object sender, ItemClickEventArgs e)
        {
            var p = ContextManager.Principal;
            if (p.IsInRole("FuncionarioPridenorZallavel"))
            {
                sspBottom.Items["tssMessage"].Text = "Gerando Arquivos de Layouts - PDFs.";
                sspBottom.Refresh();

                try
                {
                    FolderBrowserDialog folderDialog = new FolderBrowserDialog();
                    DialogResult result = folderDialog.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        // Each row supplies ETM_CODIGO and ETM_VERSION for the file name and the
                        // ETM_LAYOUT_PDF bytes for the content; a DBNull in that column fails the
                        // byte[] cast and lands in the catch.
                        DataTable dataTable = server.GetAllPDFsMappings();
                        List<string> pathList = new List<string>();
                        foreach (DataRow dataRow in dataTable.Rows)
                        {
                            // The name is "{code}_{version}.pdf"; for example code 12 and version
                            // 3 give "12_3.pdf" inside the selected folder.
                            var path = Path.Combine(folderDialog.SelectedPath, string.Format("{0}_{1}.pdf", dataRow["ETM_CODIGO"],
                                dataRow["ETM_VERSION"]));
                            // pathList keeps only the first row for each code/version pair, so a
                            // second row that maps to "12_3.pdf" is skipped rather than written
                            // over the first; files already in the folder are overwritten by
                            // WriteAllBytes.
                            if (!pathList.Contains(path))
                            {
                                pathList.Add(path);
                                File.WriteAllBytes(path, (byte[])dataRow["ETM_LAYOUT_PDF"]);
                            }
                        }
                        pwMessageBox.Show("Geração de Arquivos PDFs Finalizada.", MessageType.Information);
                    }
                    folderDialog.Dispose();
                }
                catch (Exception ex)
                {
                    // Any failure while listing rows or writing a file stops the loop, so files
                    // written before the failure stay in the folder.
                    pwMessageBox.Show("Não foi possível gerar os Arquivos PDFs.", ex.Message, ex.StackTrace);
                }

                sspBottom.Items["tssMessage"].Text = " ";
                sspBottom.Refresh();
            }
        }

        #endregion

        #endregion

        #endregion

        #endregion

        #region cbSistemasRemotos

        /// <summary>
        /// Only Glyph-kind buttons act here, and the button Caption selects create, edit or delete;
        /// each mode opens the same remote-system transaction panel, with ERS_ID and MODO as
        /// parameters.
        /// </summary>
        private void rlueSistemasRemotos_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Glyph)
            {
                Cursor = Cursors.WaitCursor;
                // The panel is created before the caption is checked, so it exists even when the
                // caption matches none of the three branches; it is then not shown, but the reload
                // and grid refresh below still run.
                PanelTransaction pnlPanelTransaction = WindowsProcTools.CreateTransactionByGuid(
                    "{99241383-1975-434A-BA66-53DE2CC31A0B}", null) as PanelTransaction;
                pnlPanelTransaction.TransactionOptions = ShowTransactionOptions.Panel;
                pnlPanelTransaction.ProcTransactionControl.ShowView = false;

                if (e.Button.Caption == "Incluir")
                {
                    sspBottom.Items["tssMessage"].Text = "Aguarde - Criando Sistema Remoto...";
                    sspBottom.Refresh();

                    // In create mode ERS_ID is an empty string, because no remote system exists
                    // yet.
                    pnlPanelTransaction.Params.AddParam(new BusinessActionParamsItem
                    {
                        FilterKey = "ERS_ID",
                        Value = string.Empty
                    });
                    pnlPanelTransaction.Params.AddParam(new BusinessActionParamsItem
                    {
                        FilterKey = "MODO",
                        Value = "CREATE"
                    });

                    WindowsProcTools.ShowTransaction(pnlPanelTransaction);
                }
                else if (e.Button.Caption == "Editar")
                {
                    // Edit and Delete need a real selection: a null or DBNull EditValue, or a row
                    // whose ERS_ID reads as the text "NULL", shows an error and returns early with
                    // the cursor restored.
                    if (cbSistemasRemotos.EditValue == null || cbSistemasRemotos.EditValue == DBNull.Value ||
                        (((DataRowView)cbSistemasRemotos.EditValue)["ERS_ID"].ToString() == "NULL"))
                    {
                        WindowsProcTools.ShowMessage("Selecione o Sistemas Remotos para editar...",
                            MessageType.Error);
                        Cursor = Cursors.Default;
                        return;
                    }
                    sspBottom.Items["tssMessage"].Text = "Aguarde - Editando o Sistema Remoto...";
                    sspBottom.Refresh();

                    pnlPanelTransaction.Params.AddParam(new BusinessActionParamsItem
                    {
                        FilterKey = "ERS_ID",
                        Value =
                            (((DataRowView)cbSistemasRemotos.EditValue)["ERS_ID"].ToString())
                    });
                    pnlPanelTransaction.Params.AddParam(new BusinessActionParamsItem
                    {
                        FilterKey = "MODO",
                        Value = "EDIT"
                    });

                    WindowsProcTools.ShowTransaction(pnlPanelTransaction);
                }
                else if (e.Button.Caption == "Excluir")
                {
                    if (cbSistemasRemotos.EditValue == null || cbSistemasRemotos.EditValue == DBNull.Value ||
                        (((DataRowView)cbSistemasRemotos.EditValue)["ERS_ID"].ToString() == "NULL"))
                    {
                        WindowsProcTools.ShowMessage("Selecione o Sistema Remoto para Excluir...",
                            MessageType.Error);
                        Cursor = Cursors.Default;
                        return;
                    }
                    sspBottom.Items["tssMessage"].Text = "Aguarde - Excluindo o Sistema Remoto...";
                    sspBottom.Refresh();

                    string ersId = ((DataRowView)cbSistemasRemotos.EditValue)["ERS_ID"].ToString();
                    // ValidaExclusao returns an empty or null string when deletion is allowed;
                    // otherwise the returned text names the dependent items, which is appended to
                    // the error shown.
                    var canDelete = server.ValidaExclusao(ersId);

                    if (!string.IsNullOrEmpty(canDelete))
                    {
                        canDelete = "Não épossível excluir o Sistema Remoto pois existe(m): " + canDelete;
                        pwMessageBox.Show(canDelete, MessageType.Error);
                        // A blocked delete still refreshes the grid and clears status and cursor
                        // before returning, but skips the reload of the remote-system list.
                        AtualizaGrid(true);

                        sspBottom.Items["tssMessage"].Text = " ";
                        sspBottom.Refresh();
                        Cursor = Cursors.Default;
                        return;
                    }

                    pnlPanelTransaction.Params.AddParam(new BusinessActionParamsItem
                    {
                        FilterKey = "ERS_ID",
                        Value =
                            (((DataRowView)cbSistemasRemotos.EditValue)["ERS_ID"].ToString())
                    });
                    pnlPanelTransaction.Params.AddParam(new BusinessActionParamsItem
                    {
                        FilterKey = "MODO",
                        Value = "DELETE"
                    });

                    WindowsProcTools.ShowTransaction(pnlPanelTransaction);
                }

                try
                {
                    // The lookup is reloaded after any action so that created, renamed or deleted
                    // systems appear; a failure is reported to the user and to the event log, and
                    // the grid refresh below still runs.
                    LoadSistemasConfig();
                }
                catch (Exception exception)
                {
                    pwMessageBox.Show(
                        "Não foi possivel Carregar a Lista de Sistemas Remotos para o Componente de Criação/Edição. Favor Utilizar a Tela de Sistemas Remotos caso seja necessario Criar ou Editar algum Sistema. ",
                        MessageType.Error);
                    string eMsg = "Não foi possivel Carregar a Lista de Sistemas Remotos para o Componente de Criação/Edição. Erros: " +
                                  exception.Message;
                    if (!string.IsNullOrEmpty(exception.StackTrace))
                        eMsg += " - StackTrace: " + exception.StackTrace;
                    if (exception.InnerException != null)
                    {
                        eMsg += " - InnerException: " + exception.InnerException.Message;
                        if (!string.IsNullOrEmpty(exception.InnerException.StackTrace))
                            eMsg += " - InnerException-StackTrace: " + exception.InnerException.StackTrace;
                    }
                    ETLUtils.ETLWriteEventLog("PW.ETL", eMsg, EventLogEntryType.Error);
                }

                AtualizaGrid(true);

                sspBottom.Items["tssMessage"].Text = " ";
                sspBottom.Refresh();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Binds the remote-system lookup to a fresh server table and clears the current selection,
        /// so the editor shows its NullText until the user picks a row.
        /// </summary>
        private void LoadSistemasConfig()
        {
            DataTable sistemasConfigs = server.LoadSistemasRemotos();

            // "Crie..." is used only for a non-null table with zero rows; a null table, or one
            // with rows, gets "Selecione...".
            if (sistemasConfigs != null && sistemasConfigs.Rows != null &&
                (sistemasConfigs.Rows.Count <= 0))
            {
                rlueSistemasRemotos.NullText = "Crie...";
            }
            else rlueSistemasRemotos.NullText = "Selecione...";

            rlueSistemasRemotos.DataSource = sistemasConfigs;
            cbSistemasRemotos.EditValue = null;
        }

        #endregion

        #region Eventos Sistemas Remotos/Processada

        #region lbeSistemaRemoto

        /// <summary>
        /// Applies the name filter to the Nome column of grvMain, and does nothing if the grid or
        /// that column is not there yet.
        /// </summary>
        private void lbeSistemaRemoto_ControlTextChanged(object sender, EventArgs e)
        {
            if (grvMain != null && grvMain.Columns != null && grvMain.Columns.ColumnByFieldName("Nome") != null)
            {
                if (!string.IsNullOrWhiteSpace(lbeSistemaRemoto.ControlText) &&
                    (lbeSistemaRemoto.ControlText != "Digite o Nome do Sistema Remoto para filtrar..."))
                {
                    // Single quotes are doubled for the filter expression, so typing D'Or yields
                    // "[Nome] LIKE '%D''Or%'" and matches names that contain that text anywhere.
                    grvMain.Columns["Nome"].FilterInfo = new ColumnFilterInfo(string.Format("[Nome] LIKE '%{0}%'",
                        lbeSistemaRemoto.ControlText.Replace("'", "''")));
                    btnFiltPorSistema.Enabled = true;
                }
                else
                {
                    // Empty text or the placeholder clears the filter and also resets the
                    // system-filter toggle: button disabled, grey color, _buscaPorSistema false.
                    grvMain.Columns["Nome"].ClearFilter();
                    btnFiltPorSistema.Enabled = false;
                    btnFiltPorSistema.ForeColor = Color.FromArgb(102, 120, 144);
                    _buscaPorSistema = false;
                }
            }
        }

        /// <summary>
        /// Enter and Leave keep the placeholder text in the box only while it is empty and
        /// unfocused; ControlTextChanged treats the placeholder as no filter.
        /// </summary>
        private void lbeSistemaRemoto_Enter(object sender, EventArgs e)
        {
            if (lbeSistemaRemoto.ControlText == "Digite o Nome do Sistema Remoto para filtrar...")
                lbeSistemaRemoto.ControlText = string.Empty;
        }

        private void lbeSistemaRemoto_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(lbeSistemaRemoto.ControlText))
                lbeSistemaRemoto.ControlText = "Digite o Nome do Sistema Remoto para filtrar...";
        }

        #endregion
        #endregion

        #region Log

        #region DevExpress.XtraGrid.Views.Grid

        #region GridView

        #region grvMapeamentos

        /// <summary>
        /// Records the Id value of each expanded master row in DicRowExpanded, adding each Id once.
        /// </summary>
        private void grvMapeamentos_MasterRowExpanded(object sender, CustomMasterRowEventArgs e)
        {
            try
            {
                var linhaExpandida = ((GridView)sender).GetRowCellValue(e.RowHandle, ((GridView)sender).Columns["Id"]).ToString();
                // The Contains check stops a row that is expanded again from being added twice.
                if(!DicRowExpanded.Contains(linhaExpandida))
                    DicRowExpanded.Add(linhaExpandida);
            }
            catch (Exception)
            {
                
            }
        }

        #endregion

        #region grvLogs

        /// <summary>
        /// Custom drawing for the Log column of the log grid: rows whose log text contains "Tarefa
        /// em Execução" get a 72×18 progress image at the left of the cell, and other rows get a
        /// 72×18 bitmap drawn after the measured text.
        /// </summary>
        private void grvLogs_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column.FieldName == "Log" && e.DisplayText != null && !string.IsNullOrEmpty(e.DisplayText))
                {
                    // Any exception in here, such as a missing column or a null cell value on
                    // ToString, is swallowed, so the cell is simply drawn without the image.
                    if (sender == null) return;
                    var gridView = sender as GridView;

                    var logText = e.DisplayText;
                    var regEncont =
                        gridView.GetRowCellValue(e.RowHandle, gridView.Columns["RegistrosEncontrados"])
                            .ToString();
                    var regProcess =
                        gridView.GetRowCellValue(e.RowHandle,
                            gridView.Columns["RegistrosProcessados"]).ToString();
                    var taskId = gridView.GetRowCellValue(e.RowHandle, gridView.Columns["TaskId"]).ToString();


                    // Counts from _dtTableRegProcess take precedence over the grid row's own
                    // values when a row with the same TASK_ID exists; only the first matching row
                    // is used.
                    if (_dtTableRegProcess != null && _dtTableRegProcess.Rows != null && _dtTableRegProcess.Rows.Count > 0)
                    {
                        // The task id has its quotes doubled because it is embedded in a
                        // DataTable.Select filter string.
                        DataRow[] rowTasks = _dtTableRegProcess.Select(string.Format("TASK_ID = '{0}'", taskId.Replace("'", "''")));
                        if (rowTasks != null && rowTasks.Count() > 0)
                        {
                            regEncont = rowTasks[0]["EPP_REGISTROS_ENCONTRADOS"].ToString();
                            regProcess = rowTasks[0]["EPP_REGISTROS_PROCESSADOS"].ToString();
                        }
                    }
                    
                    if (logText.Contains("Tarefa em Execução"))
                    {
                        // Every GDI object used for drawing and measuring is created per cell
                        // paint and released by the using blocks.
                        using (Bitmap pictureBmp = ImageProgressBar(regEncont, regProcess))
                        using (Bitmap scratch = new Bitmap(1, 1))
                        using (Graphics gf = Graphics.FromImage(scratch))
                        using (Font font = new Font("Tahoma", 8f, FontStyle.Bold, GraphicsUnit.Point))
                        {
                            SizeF textSize = gf.MeasureString(e.DisplayText, font);

                            int startX = e.Bounds.Location.X;
                            e.Graphics.DrawImage(pictureBmp, startX, e.Bounds.Location.Y + 1);
                            // The display text is prefixed with a run of spaces so the default
                            // text drawing starts to the right of the progress image; the Contains
                            // check keeps repeated paints of the same cell from adding the prefix
                            // again.
                            if (!e.DisplayText.Contains("                          "))
                                e.DisplayText = "                          " + e.DisplayText;
                        }
                    }
                    else
                    {
                        using (var pictureBmp = new Bitmap(72, 18))
                        using (Bitmap scratch = new Bitmap(1, 1))
                        using (Graphics gf = Graphics.FromImage(scratch))
                        using (Font font = new Font("Tahoma", 8f, FontStyle.Bold, GraphicsUnit.Point))
                        {
                            SizeF textSize = gf.MeasureString(e.DisplayText, font);

                            // The bitmap is placed 8 pixels to the right of the log text's width,
                            // as measured in Tahoma 8pt bold on a 1×1 scratch bitmap.
                            int startX = e.Bounds.Location.X + (int)(textSize.Width) + 8;
                            e.Graphics.DrawImage(pictureBmp, startX, e.Bounds.Location.Y + 1);
                        }
                    }
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Maps found/processed record counts, given as strings, to one of the percentage resource
        /// images, each resized to 72×18.
        /// </summary>
        private Bitmap ImageProgressBar(string registrosEncontrados, string registrosProcessados)
        {
            Bitmap image;
            // An empty or non-numeric found count gives the NI_Percent image; an unparsable
            // processed count is treated as 0.
            if (string.IsNullOrEmpty(registrosEncontrados))
                image = resizeImage(Properties.Resources.NI_Percent, new Size(72, 18));
            else
            {
                long regEncont;
                if (string.IsNullOrEmpty(registrosEncontrados) || !long.TryParse(registrosEncontrados, out regEncont))
                {
                    image = resizeImage(Properties.Resources.NI_Percent, new Size(72, 18));
                }
                else
                {
                    long regProcess;
                    if (!long.TryParse(registrosProcessados, out regProcess))
                        regProcess = 0;

                    // porcent starts at 5 and is only recomputed when both counts are positive;
                    // for example 50 processed of 200 found gives 25, which selects _25_Percent.
                    int porcent = 5;
                    if (regEncont > 0 && regProcess > 0)
                        porcent = (int)(((double)regProcess / regEncont) * 100);

                    // A found count of exactly 0 selects _0_Percent. Zero processed records with a
                    // positive found count keeps porcent at 5 and shows _5_Percent. A processed
                    // count above the found count, such as 300 of 200 giving 150, falls into the
                    // >= 95 band.
                    if (regEncont == 0)
                        image = resizeImage(Properties.Resources._0_Percent, new Size(72, 18));
                    else if (porcent >= 0 && porcent < 10)
                        image = resizeImage(Properties.Resources._5_Percent, new Size(72, 18));
                    else if (porcent >= 10 && porcent < 15)
                        image = resizeImage(Properties.Resources._10_Percent, new Size(72, 18));
                    else if (porcent >= 15 && porcent < 20)
                        image = resizeImage(Properties.Resources._15_Percent, new Size(72, 18));
                    else if (porcent >= 20 && porcent < 25)
                        image = resizeImage(Properties.Resources._20_Percent, new Size(72, 18));
                    else if (porcent >= 25 && porcent < 30)
                        image = resizeImage(Properties.Resources._25_Percent, new Size(72, 18));
                    else if (porcent >= 30 && porcent < 35)
                        image = resizeImage(Properties.Resources._30_Percent, new Size(72, 18));
                    else if (porcent >= 35 && porcent < 40)
                        image = resizeImage(Properties.Resources._35_Percent, new Size(72, 18));
                    else if (porcent >= 40 && porcent < 45)
                        image = resizeImage(Properties.Resources._40_Percent, new Size(72, 18));
                    else if (porcent >= 45 && porcent < 50)
                        image = resizeImage(Properties.Resources._45_Percent, new Size(72, 18));
                    else if (porcent >= 50 && porcent < 55)
                        image = resizeImage(Properties.Resources._50_Percent, new Size(72, 18));
                    else if (porcent >= 55 && porcent < 60)
                        image = resizeImage(Properties.Resources._55_Percent, new Size(72, 18));
                    else if (porcent >= 60 && porcent < 65)
                        image = resizeImage(Properties.Resources._60_Percent, new Size(72, 18));
                    else if (porcent >= 65 && porcent < 70)
                        image = resizeImage(Properties.Resources._65_Percent, new Size(72, 18));
                    else if (porcent >= 70 && porcent < 75)
                        image = resizeImage(Properties.Resources._70_Percent, new Size(72, 18));
                    else if (porcent >= 75 && porcent < 80)
                        image = resizeImage(Properties.Resources._75_Percent, new Size(72, 18));
                    else if (porcent >= 80 && porcent < 85)
                        image = resizeImage(Properties.Resources._80_Percent, new Size(72, 18));
                    else if (porcent >= 85 && porcent < 90)
                        image = resizeImage(Properties.Resources._85_Percent, new Size(72, 18));
                    else if (porcent >= 90 && porcent < 95)
                        image = resizeImage(Properties.Resources._90_Percent, new Size(72, 18));
                    else if (porcent >= 95)
                        image = resizeImage(Properties.Resources._95_Percent, new Size(72, 18));
                    else
                        image = resizeImage(Properties.Resources.NI_Percent, new Size(72, 18));
                }
            }
            return image;
        }
        #endregion

        #endregion

        #endregion

        #endregion

        #region Limpeza

        #region btnLimpezaGeral

        /// <summary>
        /// Calls the server's TasksExpurgo with the argument "0" to remove all tasks, only for
        /// users in the checked role; other users get a permission error.
        /// </summary>
        private void btnLimpezaGeral_ItemClick(object sender, ItemClickEventArgs e)
        {
            var p = ContextManager.Principal;
            if (p.IsInRole("FuncionarioPridenorZallavel"))
            {
                _procesTask = true;
                sspBottom.Items["tssMessage"].Text = "Aguarde - Removendo Todas as tarefas...";
                Cursor = Cursors.WaitCursor;
                sspBottom.Refresh();

                try
                {
                    // On failure the error is shown, but the flag reset, grid refresh and status
                    // cleanup below still run.
                    server.TasksExpurgo("0");
                }
                catch (Exception ex)
                {
                    pwMessageBox.Show("Erro ao Remover as tarefas! ", ex.Message, ex.StackTrace);
                }

                _procesTask = false;
                AtualizaGrid(true);

                sspBottom.Items["tssMessage"].Text = " ";
                sspBottom.Refresh();
                Cursor = Cursors.Default;
            }
            else
            {
                pwMessageBox.Show("O usuário logado não possui as permissões especiais necessárias para executar esta ação.", MessageType.Error);
            }
        }
        #endregion
        #region btnFiltPorSistema

        /// <summary>
        /// Toggles _buscaPorSistema and keeps the button color in step with it: green when on, the
        /// default grey (102, 120, 144) when off.
        /// </summary>
        private void btnFiltPorSistema_Click(object sender, EventArgs e)
        {
            if (!_buscaPorSistema)
            {
                btnFiltPorSistema.ForeColor = Color.Green;
                _buscaPorSistema = true;
            }
            else
            {
                btnFiltPorSistema.ForeColor = Color.FromArgb(102, 120, 144);
                _buscaPorSistema = false;
            }
        }

        #endregion

        #region btnFiltPorProcessada

        /// <summary>
        /// Same toggle rule as btnFiltPorSistema, applied to _buscaProcessadas and its button.
        /// </summary>
        private void btnFiltPorProcessada_Click(object sender, EventArgs e)
        {
            if (!_buscaProcessadas)
            {
                btnFiltPorProcessada.ForeColor = Color.Green;
                _buscaProcessadas = true;
            }
            else
            {
                btnFiltPorProcessada.ForeColor = Color.FromArgb(102, 120, 144);
                _buscaProcessadas = false;
            }
        }

        #endregion

        #endregion

        #endregion
    }
}
