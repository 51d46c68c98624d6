/*
 * Lets the user create an extraction task to run immediately, open the execution log of a task,
 * open a file transfer dialog, and see the mapping and log grids with custom colours and images.
 * The grid handlers keep the current remote system, mapping and log in shared fields.
 * FillDtSisRemParams uses those fields to load the parameter rows into _dtSisRemParams, and
 * ProcessarImediato, btnUpDown_ItemClick and the two Get helpers read from that table.
 * ProcessarImediato saves a new ETL_PAINEL_PROCESSO row through the remote service and only then
 * submits the task to the scheduler. Clicking a log's image loads the job's log from the server
 * and shows it in a dialog. It then recolours the log row and its parent mapping row.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

using Zallavel.Software.Framework.Windows.Classes.BaseClasses;
using Zallavel.Software.Framework.BaseClasses;
using Zallavel.Software.Framework.BaseInterfaces;
using Zallavel.Software.Framework.Windows.Forms.Components;
using Zallavel.Software.Framework.Windows.Forms.BaseForms;
using Zallavel.Software.Framework.Windows.Forms.BaseInterfaces;
using Zallavel.Software.Framework.Windows.Classes.Components;

using Zallavel.Software.ETL.EXT.Common.CentralExtracao;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraGrid;

using DevExpress.Data;
using Zallavel.Software.ETL.EXT.Common.Extracao;
using Zallavel.Software.ETL.EXT.Common.SistemaRemotoParams;

namespace Zallavel.Software.ETL.EXT.Windows.CentralExtracao
{
    public partial class CentralExtracaoView : PanelTransaction, IDesktopForm
    {
	    #region Declarações
	    #endregion

        #region Variáveis

        /// <summary>
        /// Works only with the first row of _dtSisRemParams, so that table must be filled first,
        /// for example through GetDirectory. The combo box is forced to index 0, and that value is
        /// later stored in EPP_FREQUENCIA. When the save succeeds, the same taskId is used for the
        /// saved row, for DefineParametrosExtracao, for SubmeterExecucaoScheduler and for the
        /// DicJobStatus entry.
        /// </summary>
        private void ProcessarImediato()
        {
            string taskId = String.Empty;

            // If the index actually changes, cbExecutionType_SelectedIndexChanged runs. Because 0
            // is not 5, it shows the date/time panel and hides the minutes panel.
            cbExecutionType.SelectedIndex = 0;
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

            // With no parameter rows for the current remote system and mapping, nothing is saved
            // or submitted.
            if (_dtSisRemParams.Rows.Count <= 0)
            {
                pwMessageBox.Show("Erro ao criar tarefa de extração. Mensagem: " +
                    "Não foram encontrados parametros para esta Extração, favor verificar no Cadastro de Sistemas Remotos.",
                    MessageType.Warning);

                sspBottom.Items["tssMessage"].Text = "";
                sspBottom.Refresh();

                this.Cursor = System.Windows.Forms.Cursors.Default;
                return;
            }

            // The ESP_ID of the first parameter row filters the DefaultRemote load below and
            // becomes the foreign key of the new panel row.
            _idSisRemParam = _dtSisRemParams.Rows[0]["ESP_ID"].ToString();

            DefaultRemote.ParentObject = this;
            DefaultRemote.BusinessObjectClientInfo.MetadataOnly = false;
            DefaultRemote.BusinessObjectClientInfo.OnDemand = false;
            DefaultRemote.BusinessObjectClientInfo.ParameterList.Clear();
            DefaultRemote.BusinessObjectClientInfo.ParameterList.AddParameter("ESP_ID", Operator.Equal, _idSisRemParam, Condition.AND);
            // Merge adds the loaded rows to dsCentralExtracao and updates matching ones, so rows
            // already in the dataset stay.
            dsCentralExtracao.Merge(DefaultRemote.Open());

            // The key is the two ids joined as strings; for example, remote system "A1" and
            // mapping "M7" give "A1M7".
            string stateIndex = _idSistemaRemoto + _idMapeamento;
            _currentExtraction = stateIndex;
            DicStateRowExpanded.Add(stateIndex.ToString());

            if (!DicRowExpanded.Contains(_idMapeamento))
                DicRowExpanded.Add(_idMapeamento);

            // Declared outside the try so the catch block can ask the server to remove the panel
            // row once an id has been generated.
            string idReg = string.Empty;

            try
            {
                string owner;

                // In the SaaS rich client the owner is the framework host. Otherwise it is
                // "address:port" in upper case; for example, address "srv01" and port 8080 give
                // "SRV01:8080". The same value is stored in TASK_OWNER and passed to the
                // scheduler.
                if (WindowsProcTools.ZallavelDesktop.DesktopType == ZallavelDesktopType.WindowsSAASRichClient)
                    owner = WindowsProcTools.AuthenticationInfo.FrameworkHost.ToUpper();
                else
                    owner = string.Format("{0}:{1}", WindowsProcTools.AuthenticationInfo.ClientAddress, WindowsProcTools.ServerPort).ToUpper();

                var dr = dsCentralExtracao.ETL_PAINEL_PROCESSO.NewRow();

                // Takes the date from dtpScheduleDate at midnight and adds the time of day from
                // dtpScheduleTime.
                DateTime ScheduleTime = dtpScheduleDate.Value.Date.Add(dtpScheduleTime.Value.TimeOfDay);

                // There are two separate GUIDs: taskId names the scheduler task and goes into
                // TASK_ID, while idReg is the EPP_ID key of the panel row.
                taskId = Utils.NewGuid();

                idReg = Utils.NewGuid();

                dr["EPP_ID"] = idReg;
                dr["ESP_ID"] = _idSisRemParam;
                dr["USR_ID"] = WindowsProcTools.UserId;
                dr["EPP_DATA_PROCESSAMENTO"] = ScheduleTime;
                dr["EPP_DATA_ULT_ALTERACAO"] = DateTime.Now;
                dr["EPP_STATUS"] = StatusJob.Nova;
                dr["EPP_LOG_RESUMO"] = "Tarefa Agendada";
                dr["EPP_FREQUENCIA"] = cbExecutionType.SelectedIndex;
                dr["EPP_VIEW"] = 0;
                dr["TASK_ID"] = taskId;
                dr["TASK_OWNER"] = owner;
                dr["PWFCCID"] = Guid.NewGuid();
                dr["EPP_PARAMS_ADICIONAIS"] = pwCheckAtualizaRegistro.Checked;

                // If ESP_PARAMS holds DBNull, this cast throws and control moves to the catch
                // block before the row is added to the table.
                byte[] espParams = (byte[])_dtSisRemParams.Rows[0]["ESP_PARAMS"];
                ETLParams pParams = (ETLParams)Utils.DeSerializeObject(espParams);

                dsCentralExtracao.ETL_PAINEL_PROCESSO.Rows.Add(dr);

                // Only the pending changes, which here means the row just added, are copied into a
                // new DataSet for ApplyChanges.
                if (dsCentralExtracao.ETL_PAINEL_PROCESSO.GetChanges() != null)
                {
                    bool fShowMessage = false;
                    DataSet changesEtlPainelProcesso = new DataSet();
                    changesEtlPainelProcesso.Tables.Add(dsCentralExtracao.ETL_PAINEL_PROCESSO.GetChanges());

                    // The server reports through fShowMessage whether it saved the changes; false
                    // means the save failed.
                    DefaultRemote.AppServer.ApplyChanges(DefaultRemote.BusinessObjectClientInfo, changesEtlPainelProcesso, ref fShowMessage, WindowsProcTools.SessionID);

                    if (!fShowMessage)
                    {
                        // RejectChanges removes the row that was added, so the local table matches
                        // the server again. The return also skips the scheduler submission.
                        dsCentralExtracao.ETL_PAINEL_PROCESSO.RejectChanges();
                        pwMessageBox.Show("Não foi possível salvar o registro!", MessageType.Error);
                        _procesTask = false;
                        AtualizaGrid(true);
                        sspBottom.Items["tssMessage"].Text = "";
                        sspBottom.Refresh();
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        return;
                    }
                    else
                        dsCentralExtracao.ETL_PAINEL_PROCESSO.AcceptChanges();
                }

                // These calls run only after the row has been saved. A failed save returns above,
                // so no task is ever submitted without its panel row.
                DefineParametrosExtracao(taskId);

                SubmeterExecucaoScheduler(taskId, owner, _codigoMapeamento);

                // Records the task's initial status, taken from the new row, keyed by taskId.
                if (!DicJobStatus.ContainsKey(taskId))
                    DicJobStatus.Add(taskId, (int)dr["EPP_STATUS"]);

                sspBottom.Items["tssMessage"].Text = "";
                sspBottom.Refresh();
                _procesTask = false;
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception ex)
            {
                // Shows the error and writes it to the event log under "PW.ETL". The logged text
                // includes the stack trace and the inner exception's message and stack trace when
                // they exist. Local changes are then rejected, and the server row is removed if
                // idReg has already been generated.
                pwMessageBox.Show("Erro ao criar tarefa de extração.", ex.Message, ex.StackTrace);

                var msg = "Erro ao criar tarefa de extração. Mensagem: " + ex.Message;
                if (!string.IsNullOrEmpty(ex.StackTrace))
                    msg += " - StackTrace: " + ex.StackTrace;
                if (ex.InnerException != null)
                {
                    msg += " - InnerException: " + ex.InnerException.Message;
                    if (!string.IsNullOrEmpty(ex.InnerException.StackTrace))
                        msg += " - InnerException-StackTrace: " + ex.InnerException.StackTrace;
                }
                ETLUtils.ETLWriteEventLog("PW.ETL", msg, EventLogEntryType.Error);

                dsCentralExtracao.ETL_PAINEL_PROCESSO.RejectChanges();
                if (!string.IsNullOrEmpty(idReg))
                    server.RemoveRegPainel(idReg);

                sspBottom.Items["tssMessage"].Text = "";
                sspBottom.Refresh();
                this.Cursor = System.Windows.Forms.Cursors.Default;
                _procesTask = false;
            }
        }

        /// <summary>
        /// Replaces _dtSisRemParams with the ETL_REM_SYS_PARAM rows that match both
        /// _idSistemaRemoto and _idMapeamento, so its result depends on the ids last set by
        /// grvLogs_FocusedRowChanged.
        /// </summary>
        private void FillDtSisRemParams()
        {
            crcETLSysParam.ParentObject = this;
            crcETLSysParam.BusinessObjectClientInfo.MetadataOnly = false;
            crcETLSysParam.BusinessObjectClientInfo.OnDemand = false;
            ParameterList parameterList = new ParameterList();
            parameterList.AddParameter("ETL_REM_SYS_PARAM.ERS_ID", Operator.Equal, _idSistemaRemoto, Condition.AND);
            parameterList.AddParameter("ETL_REM_SYS_PARAM.ETM_ID", Operator.Equal, _idMapeamento, Condition.AND);
            crcETLSysParam.BusinessObjectClientInfo.ParameterList = parameterList;
            _dtSisRemParams = crcETLSysParam.Open().Tables["ETL_REM_SYS_PARAM"];
        }

		#endregion Variáveis

        /// <summary>
        /// Reloads the grid through AtualizaGrid with true, the same call used after a failed save
        /// or for a log that has no entries yet.
        /// </summary>
        private void btnAtualizar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AtualizaGrid(true);
        }

        /// <summary>
        /// Sends the task's new status and log text to the server under the current session.
        /// </summary>
        private void AtualizaTarefa(string taskId, string status, string log)
        {
            server.AtualizaTarefa(WindowsProcTools.SessionID, taskId, status, log);
        }

        /// <summary>
        /// Index 5 swaps the date/time panel for the minutes panel and moves the minutes panel to a
        /// fixed position. Every other index shows the date/time panel.
        /// </summary>
        private void cbExecutionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbExecutionType.SelectedIndex == 5)
            {
                pnlDataHora.Visible = false;
                pnlMinutos.Location = new Point(22, 86);
                pnlMinutos.Visible = true;
            }
            else
            {
                pnlDataHora.Visible = true;
                pnlMinutos.Visible = false;
            }
        }

        /// <summary>
        /// Works only for detail views. The grid hierarchy is remote system, then mapping, then
        /// log: the parent view's source row gives the SistemaRemoto, and this view's source row
        /// gives the Mapeamentos. The handler updates the shared ids, the connection fields and
        /// _log, then sets the buttons from the log's status. Because e is never read,
        /// grvLogs_RowCellClick can call it with null.
        /// </summary>
        private void grvLogs_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (sender == null)
                return;

            GridView grid = sender as GridView;

            if (grid.ParentView == null)
                return;

            btnProcessoProcessar.Enabled = true;

            if (grid.ParentView != null)
            {
                SistemaRemoto pai = grid.ParentView.SourceRow as SistemaRemoto;
                _idSistemaRemoto = pai.Id;
            }

            if (grid.ParentView != null)
            {
                Mapeamentos mp = grid.SourceRow as Mapeamentos;
                _idMapeamento = mp.Id;
                _codigoMapeamento = mp.Codigo;
                _idTipoConexao = mp.Id_Tipo;
                _conexao = mp.Conexao;
                _intId = mp.IntId;
            }
            _gridViewLog = sender as GridView;
            // Reads the Id cell of the focused log row; that value is the key searched for below.
            object log = _gridViewLog.GetRowCellValue(_gridViewLog.FocusedRowHandle, _gridViewLog.Columns["Id"]);
            _processId = log.ToString();

            // Scans every log of every mapping in listData. The last match wins, and if nothing
            // matches, _log keeps its previous value.
            foreach (SistemaRemoto sistema in listData)
            {
                foreach (Mapeamentos mapeamento in sistema.Mapeamentos)
                {
                    foreach (Logs logs in mapeamento.Logs)
                        if (logs.Id != null && logs.Id.Equals(_processId))
                            _log = logs;
                }
            }

            int status = GetStatusLog();
            ControlaBotoesByStatusJob(status);
        }

        /// <summary>
        /// GetDirectory reloads _dtSisRemParams before the guard runs, so the guard checks fresh
        /// data. The _procesUpDown flag stays true while the modal dialog is open.
        /// </summary>
        private void btnUpDown_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _procesUpDown = true;
            ExtracaoArquivos frmUpDownLoad;

            string dirPath = GetDirectory();
            if (_dtSisRemParams.Rows.Count <= 0 || _dtSisRemParams.Rows[0].IsNull("ESP_PARAMS"))
            {
                pwMessageBox.Show("Não foram encontrados parâmetros para esta Extração, favor verificar no cadastro de Sistemas Remotos.", MessageType.Warning);
                _procesUpDown = false;
                return;
            }
            bool encodingFiles = GetEncodingFiles();

            frmUpDownLoad = new ExtracaoArquivos(dirPath, encodingFiles);
            frmUpDownLoad.TopMost = true;
            frmUpDownLoad.ShowDialog();
            _procesUpDown = false;

        }

        /// <summary>
        /// Assumes that row 0 exists and that its ESP_PARAMS is not null. The caller checks both
        /// before calling.
        /// </summary>
        private bool GetEncodingFiles()
        {
            byte[] espParams = (byte[])_dtSisRemParams.Rows[0]["ESP_PARAMS"];
            ETLParams pParams = (ETLParams)Utils.DeSerializeObject(espParams);

            return pParams.EncodingFile;
        }

        /// <summary>
        /// Also refreshes _dtSisRemParams as a side effect. It returns null when there are no
        /// parameter rows or when ESP_PARAMS is null.
        /// </summary>
        private string GetDirectory()
        {
            FillDtSisRemParams();
            if (_dtSisRemParams.Rows.Count <= 0 || _dtSisRemParams.Rows[0].IsNull("ESP_PARAMS"))
                return null;
            byte[] espParams = (byte[])_dtSisRemParams.Rows[0]["ESP_PARAMS"];
            ETLParams pParams = (ETLParams)Utils.DeSerializeObject(espParams);

            return pParams.DirectorySource;
        }

        /// <summary>
        /// The handler first refreshes the shared selection state and then acts only on clicks in
        /// the LogImage column. The task is looked up through _log.TaskId, which the focus handler
        /// has just set.
        /// </summary>
        private void grvLogs_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            _procesLog = true;

            sspBottom.Items["tssMessage"].Text = "Carregando...";
            sspBottom.Refresh();

            // The shared ids, _log and the button states are updated before the log lookup reads
            // _log.
            grvLogs_FocusedRowChanged(sender, null);

            if (e.Column.FieldName.Equals("LogImage"))
            {
                GridView grid = sender as GridView;

                if (grid == null)
                    { _procesLog = false; return; }

                Logs log = (grid.GetRow(grid.FocusedRowHandle)) as Logs;

                // When the job is not found, the message depends on the log text and on the task
                // status.
                SchedulerJob job = server.GetTaskFromDatabase(_log.TaskId);

                if (job == null)
                {
                    if (log.Log.Contains("Tarefa criada em outro Servidor"))
                    {
                        pwMessageBox.Show("Não é possível carregar o Log de Execução para está Extração. Pois ela foi criada em outro Servidor.", MessageType.Warning);
                    }
                    else if (log.Status == StatusJob.Nova)
                    {
                        pwMessageBox.Show("Tarefa ainda não possui Log.", MessageType.Warning);
                        AtualizaGrid(true);
                    }
                    else
                    {
                        pwMessageBox.Show("Não é possível carregar o Log de Execução para está Extração. Ela pode ter sido Excluída ou Reprocessada.", MessageType.Warning);
                    }

                    _procesLog = false; return;
                }

                // The log is stored in one of two forms: a single log info, or a list of entries.
                // Only the form that matches SaveDefaultLogInfo is loaded and checked below.
                if (job.SaveDefaultLogInfo)
                    job.Scd_LogInfo = server.GetSchedulerLogInfo(job.Scd_TaskId, job.Scd_Id);
                else
                    job.ScheduledListInformation = server.GetSchedulerListLogInfo(job.Scd_TaskId);


                if ((job.SaveDefaultLogInfo && (job.Scd_LogInfo == null || job.Scd_LogInfo.Length == 0)) ||
                    (!job.SaveDefaultLogInfo && (job.ScheduledListInformation == null || job.ScheduledListInformation.Count == 0)))
                {
                    pwMessageBox.Show("Tarefa ainda não possui Log.", MessageType.Warning);
                    sspBottom.Items["tssMessage"].Text = "";
                    sspBottom.Refresh();
                    _procesLog = false;
                    return;
                }

                // Creates the trace dialog with the job as its only constructor argument.
                ExtracaoJobTraceInfo frmTraceJobInfo = Activator.CreateInstance(typeof(ExtracaoJobTraceInfo), new object[1] { job }) as ExtracaoJobTraceInfo;
                frmTraceJobInfo.FormBorderStyle = FormBorderStyle.FixedDialog;
                frmTraceJobInfo.ShowDialog();

                // The server records that the detail was viewed, except for jobs whose status is
                // Failed.
                if (job.Scd_TaskStatus != Software.Framework.BaseClasses.SchedulerJob.ScheduleStatus.Failed)
                    server.AtualizaViewDetail(WindowsProcTools.SessionID, job.Scd_TaskId, 1);

                if (log.Status == StatusJob.Processada ||
                   log.Status == StatusJob.ProcessadaEx ||
                   log.Status == StatusJob.ProcessadaComEx ||
                   log.Status == StatusJob.ProcessadaComAviso ||
                   log.Status == StatusJob.Abortada)
                {
                    // Setting ViewDetail to 1 takes this log out of the unread candidates that
                    // grvMapeamentos_RowCellClick considers. The first four cells of the row are
                    // then painted black.
                    log.ViewDetail = 1;

                    _CellColorHelper = new CellColorHelper(grid);

                    if (grid.Columns.Count > 0)
                    {
                        _CellColorHelper.SetCellColor(grid.FocusedRowHandle, grid.Columns[0],
                            System.Drawing.ColorTranslator.FromHtml("#000000"), 1);
                        _CellColorHelper.SetCellColor(grid.FocusedRowHandle, grid.Columns[1],
                            System.Drawing.ColorTranslator.FromHtml("#000000"), 1);
                        _CellColorHelper.SetCellColor(grid.FocusedRowHandle, grid.Columns[2],
                            System.Drawing.ColorTranslator.FromHtml("#000000"), 1);
                        _CellColorHelper.SetCellColor(grid.FocusedRowHandle, grid.Columns[3],
                            System.Drawing.ColorTranslator.FromHtml("#000000"), 1);
                    }

                    try
                    {
                        // Recomputes the colour of the parent mapping row with a synthetic left
                        // click. Any exception from this step is ignored, so the dialog flow still
                        // ends normally.
                        if (grid.SourceRowHandle != -1)
                        {
                            int idMap = grid.SourceRowHandle;

                            Mapeamentos gridValue = (Mapeamentos)grid.ParentView.GetRow(idMap);

                            GridView pai = grid.ParentView as GridView;

                            grvMapeamentos_RowCellClick(gridValue, pai, idMap, new RowCellClickEventArgs(new DevExpress.Utils.DXMouseEventArgs(MouseButtons.Left, 1, 1, 1, 1), grid.SourceRowHandle, colIdMapeamento));
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
            }

            sspBottom.Items["tssMessage"].Text = "";
            sspBottom.Refresh();
            _procesLog = false;
        }

        /// <summary>
        /// Colours a mapping row from its newest unread log that needs attention. A candidate must
        /// have ViewDetail 0 and non-empty text. It must also either contain "Observações" or meet
        /// one of these: its text is the failure message, its status is ProcessadaEx, or its text
        /// contains "Total de registros" without "Falhas: '0'". For example, "Total de registros:
        /// 10 Falhas: '2'" qualifies, while "Total de registros: 10 Falhas: '0'" does not unless it
        /// also contains "Observações".
        /// </summary>
        private void grvMapeamentos_RowCellClick(Mapeamentos value, GridView sender, int idMap, RowCellClickEventArgs e)
        {
            if (value.Logs != null && value.Logs.Count > 0)
            {
                Logs newest = null;

                foreach (Logs log in value.Logs)
                {
                    if (log.ViewDetail == 0 &&
                        !string.IsNullOrEmpty(log.Log) &&
                        (!(log.Log != "Falha ao tentar executar a Extração - Verificar Log." && log.Status != StatusJob.ProcessadaEx &&
                        (!log.Log.Contains("Total de registros") || log.Log.Contains("Falhas: '0'"))) || log.Log.Contains("Observações")))
                    {
                        if (newest != null)
                        {
                            // The comparison is strict, so when two logs have the same DtExecucao,
                            // the first one in the list wins.
                            if (newest.DtExecucao < log.DtExecucao)
                                newest = log;
                        }
                        else
                            newest = log;
                    }
                }

                // With no candidate, the row is painted black with detail 1. Otherwise the colour
                // comes from GetColorByStatus and the detail value is 0, as the guard ensures.
                string color = "#000000";
                int detalhe = 1;
                if (newest != null && (newest.ViewDetail == 0))
                {
                    color = GetColorByStatus(newest.Status, newest.Log);
                    detalhe = newest.ViewDetail;
                }

                _CellColorHelper = new CellColorHelper(sender);
                _CellColorHelper.SetCellColor(idMap, sender.Columns[0], System.Drawing.ColorTranslator.FromHtml(color), detalhe);
                _CellColorHelper.SetCellColor(idMap, sender.Columns[1], System.Drawing.ColorTranslator.FromHtml(color), detalhe);
                _CellColorHelper.SetCellColor(idMap, sender.Columns[2], System.Drawing.ColorTranslator.FromHtml(color), detalhe);
                _CellColorHelper.SetCellColor(idMap, sender.Columns[3], System.Drawing.ColorTranslator.FromHtml(color), detalhe);
            }
        }

        /// <summary>
        /// For the Codigo column, the handler draws the Image_Tipo bitmap 8 pixels to the right of
        /// the text. The text width is measured in bold Tahoma 8pt on a 1x1 scratch bitmap, which
        /// exists only to provide a Graphics object for measuring.
        /// </summary>
        private void grvMapeamentos_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column.FieldName == "Codigo")
            {
                if (sender == null)
                    return;

                GridView grid = sender as GridView;

                Image image = grid.GetRowCellValue(e.RowHandle, grid.Columns["Image_Tipo"]) as Bitmap;

                using (Bitmap scratch = new Bitmap(1, 1))
                using (Graphics graphics = Graphics.FromImage(scratch))
                using (Font font = new Font("Tahoma", 8.0f, System.Drawing.FontStyle.Bold, GraphicsUnit.Point))
                {
                    SizeF strLength = graphics.MeasureString(e.DisplayText, font);

                    int imgLocationX = e.Bounds.Location.X + (int)strLength.Width + 8;
                    e.Graphics.DrawImage(image, imgLocationX, e.Bounds.Location.Y + 1);
                }
            }
            //verifica se é a coluna coringa
            else if (e.Column.FieldName == "Image")
            {
                // For the image column shown first, the detail expand button is hidden on rows
                // with no detail data. With CheckAllDetails, a row counts as empty only when every
                // relation is empty; in other modes only IsMasterRowEmpty is asked. AlwaysEnabled
                // skips the check entirely.
                e.Appearance.BackColor = System.Drawing.Color.Transparent;
                GridView gridView = sender as GridView;
                if (e.Column.VisibleIndex == 0 && gridView.OptionsDetail.SmartDetailExpandButtonMode != DetailExpandButtonMode.AlwaysEnabled)
                {
                    bool isMasterRowEmpty;
                    if (gridView.OptionsDetail.SmartDetailExpandButtonMode == DetailExpandButtonMode.CheckAllDetails)
                    {
                        isMasterRowEmpty = true;
                        for (int i = 0; i < gridView.GetRelationCount(e.RowHandle); i++)
                        {
                            if (!gridView.IsMasterRowEmptyEx(e.RowHandle, i))
                            {
                                isMasterRowEmpty = false;
                                break;
                            }
                        }
                    }
                    else isMasterRowEmpty = gridView.IsMasterRowEmpty(e.RowHandle);

                    // An empty button rectangle leaves no expand button to draw or click on that
                    // row.
                    if (isMasterRowEmpty) (e.Cell as GridCellInfo).CellButtonRect = Rectangle.Empty;
                }
            }
        }
    }
}
