/*
 * Builds and refreshes the extraction-run grid and keeps it current from two BackgroundWorker
 * loops. The updater worker sleeps, polls for job status changes and fetches data off the UI
 * thread. Its completion handler marshals the DataTable to AtualizaGrid through Invoke and then
 * restarts the worker, so the cycle runs until the form is disposed. MontaGrid groups the flat
 * result rows into remote systems, their mappings and each mapping's recent logs, and binds that
 * tree to the grid. A second worker polls one interface every ten seconds and writes a summary,
 * split over two captions, until that interface has something new.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using Zallavel.Software.ETL.EXT.Common.CentralExtracao;
using Zallavel.Software.ETL.EXT.Common.Extracao;
using Zallavel.Software.ETL.EXT.Common.SistemaRemotoParams;
using Zallavel.Software.ETL.EXT.Windows.CentralExtracao.Properties;
using Zallavel.Software.Framework.BaseInterfaces;
using Zallavel.Software.Framework.Classes.DataMining;
using Zallavel.Software.Framework.Windows.Classes.BaseClasses;
using Zallavel.Software.Framework.Windows.Forms.BaseForms;
using Zallavel.Software.Framework.Windows.Forms.BaseInterfaces;
using Zallavel.Software.Framework.Windows.Forms.Components;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

#pragma warning disable 108, 114

namespace Zallavel.Software.ETL.EXT.Windows.CentralExtracao
{
    public partial class CentralExtracaoView : PanelTransaction, IDesktopForm
    {
        #region Private Methods

        /// <summary>
        /// Runs on the UI thread after each updater pass and closes the loop by starting the next
        /// pass. On the first load (_loadTela) the result is always applied unless the form closed,
        /// and the flag is cleared. Later results are applied only when no process panel or
        /// operation flag is active and auto-refresh is on; otherwise the fetched table is
        /// discarded. When the form is inactive or the pass was cancelled, the worker is simply
        /// restarted.
        /// </summary>
        private void _bgThreadAtualizador_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsActivated && !e.Cancelled)
            {
                try
                {
                    if (_loadTela)
                    {
                        if (!_formClosed)
                        {
                            // The worker leaves e.Result null on cancelled or non-refreshing
                            // passes, so _dtDataWorker can be null here.
                            _dtDataWorker = (DataTable)e.Result;

                            // Invoke blocks until AtualizaGrid finishes, so the worker is not
                            // restarted while the grid is still being rebuilt.
                            Invoke(new Action<bool>(AtualizaGrid), false);
                        }
                        _loadTela = false;
                    }
                    else if (!rbgProcesso2.Visible && !_procesLog && !_procesGrid && !_procesTask && !_procesUpDown && _atualizaAutomatic && !_formClosed)
                    {
                        _dtDataWorker = (DataTable)e.Result;

                        Invoke(new Action<bool>(AtualizaGrid), false);
                    }
                    else
                        _dtDataWorker = null;

                    // Restarting from the completed handler is what keeps polling going; a
                    // disposed form stops the chain.
                    if (!IsDisposed)
                        _bgThreadAtualizador.RunWorkerAsync();
                }
                catch (Exception ex)
                {
                    // The user sees only the short message; the stack traces and the inner
                    // exception are appended afterwards for the event log entry alone.
                    string msg = "Erro ao Processar Thread para atualização do Grid de Execuções de Extração. Caso erro persita desabilite a atualização automática. Erros: " + ex.Message;

                    pwMessageBox.Show(msg, MessageType.Stop);

                    if (!string.IsNullOrEmpty(ex.StackTrace))
                        msg = msg + " - StackTrace: " + ex.StackTrace;
                    if (ex.InnerException != null)
                    {
                        msg = msg + " - InnerException: " + ex.InnerException.Message;
                        if (!string.IsNullOrEmpty(ex.InnerException.StackTrace))
                            msg = msg + " - InnerException-StackTrace: " + ex.InnerException.StackTrace;
                    }

                    // The error is recorded under the "PW.ETL" event source.
                    ETLUtils.ETLWriteEventLog("PW.ETL", msg, EventLogEntryType.Error);

                    // IsBusy is checked because the exception may have been raised by the
                    // RunWorkerAsync call in the try block, after the worker had already started.
                    if (!IsDisposed && !_bgThreadAtualizador.IsBusy)
                        _bgThreadAtualizador.RunWorkerAsync();
                }
            }
            else if (!IsDisposed)
            {
                try
                {
                    // The inactive or cancelled path still restarts the worker, so its DoWork loop
                    // waits until the form is activated again.
                    _bgThreadAtualizador.RunWorkerAsync();
                }
                catch (Exception ex)
                {
                    // No restart is attempted after this failure, so automatic refresh stops until
                    // something else starts the worker.
                    string msg = "Erro ao Iniciar Thread Central Extração: " + ex.Message;

                    pwMessageBox.Show(msg, MessageType.Stop);

                    if (!string.IsNullOrEmpty(ex.StackTrace))
                        msg = msg + " - StackTrace: " + ex.StackTrace;
                    if (ex.InnerException != null)
                    {
                        msg = msg + " - InnerException: " + ex.InnerException.Message;
                        if (!string.IsNullOrEmpty(ex.InnerException.StackTrace))
                            msg = msg + " - InnerException-StackTrace: " + ex.InnerException.StackTrace;
                    }

                    ETLUtils.ETLWriteEventLog("PW.ETL", msg, EventLogEntryType.Error);
                }
            }

        }

        /// <summary>
        /// Polls the interface identified by _intId every ten seconds until its state warrants a
        /// refresh, and updates the two summary captions on the UI thread along the way. The loop
        /// ends once atualiza is set: when the task id differs from _taskInterface, when a complete
        /// row arrives (this always sets it, so one full row ends the loop), or when an incomplete
        /// row arrives while the caption is not the no-recent-run text. Empty or null results keep
        /// it polling.
        /// </summary>
        private void _bgThreadLogInterface_DoWork(object sender, DoWorkEventArgs e)
        {
            // IsActivated is read once; the loop condition uses this snapshot, not the live value.
            bool isProcessed = IsActivated;
            bool atualiza = false;
            if (isProcessed)
            {
                if (!string.IsNullOrEmpty(_intId))
                {
                    do
                    {
                        // The sleep comes before the first query, so even the first reading waits
                        // ten seconds.
                        Thread.Sleep(10000);

                        DataTable res = server.GetInterfaceInfo(_intId);
                        if (res != null && res.Rows != null && res.Rows.Count > 0)
                        {
                            // All three columns must be present; a row lacking any of them takes
                            // the else branch instead of updating the captions.
                            if (!res.Rows[0].IsNull("TASK_ID") && !res.Rows[0].IsNull("INT_NOME") && !res.Rows[0].IsNull("IPP_LOG_RESUMO"))
                            {
                                if (_taskInterface != res.Rows[0]["TASK_ID"].ToString())
                                    atualiza = true;

                                // The frequency column is passed through as is and may be DBNull;
                                // LogResumoFreqAgend turns it and the summary text into the
                                // displayed string.
                                string resumo = LogResumoFreqAgend(res.Rows[0]["IPP_FREQUENCIA"], res.Rows[0]["IPP_LOG_RESUMO"].ToString());

                                // Caption changes must run on the UI thread, hence Invoke from
                                // this worker thread.
                                Invoke(new Action(() =>
                                {
                                    if (resumo != null)
                                    {
                                        // Count() here is the LINQ character count, the same as
                                        // Length; summaries of up to 65 characters fit in the
                                        // first caption.
                                        if (resumo.Count() <= 65)
                                        {
                                            ResumoLabel.Caption = resumo;
                                            ResumoInterface.Caption = string.Empty;
                                        }
                                        else
                                        {
                                            // Chooses a split point for long text, preferring
                                            // commas and then spaces, so that the first part stays
                                            // within about 85 characters.
                                            int indexBreak = 0;
                                            if (resumo.Contains(','))
                                            {
                                                bool cond = true;
                                                // Moves to the next comma while the comma after it
                                                // still lies within 85 characters. Example: commas
                                                // at 40, 70 and 90. The break moves to 40 (the next
                                                // comma, 70, is within 85), then to 70 (the next
                                                // comma, 90, is past 85), and the loop stops with
                                                // indexBreak at 70.
                                                while (resumo.IndexOf(",", indexBreak + 1) > 0 && cond)
                                                {
                                                    indexBreak = resumo.IndexOf(",", indexBreak + 1);
                                                    int indexAux = resumo.IndexOf(",", indexBreak + 1);
                                                    if (indexAux > 0 && resumo.Substring(0, indexAux).Length <= 85)
                                                        cond = true;
                                                    else
                                                        cond = false;
                                                }
                                                // IndexOf from indexBreak returns indexBreak itself
                                                // when it already sits on a comma. A lone comma at
                                                // index 0 leaves 0, which sends the text to the
                                                // fixed 65-character split below.
                                                indexBreak = resumo.IndexOf(",", indexBreak);
                                            }
                                            else if (resumo.Contains(' ') && !string.IsNullOrEmpty(resumo.Trim()))
                                            {
                                                bool cond = true;
                                                // Same walk as the comma case, using spaces as the
                                                // separator; it is only reached when the text has no
                                                // comma.
                                                while (resumo.IndexOf(" ", indexBreak + 1) > 0 && cond)
                                                {
                                                    indexBreak = resumo.IndexOf(" ", indexBreak + 1);
                                                    int indexAux = resumo.IndexOf(" ", indexBreak + 1);
                                                    if (indexAux > 0 && resumo.Substring(0, indexAux).Length <= 85)
                                                        cond = true;
                                                    else
                                                        cond = false;
                                                }
                                                indexBreak = resumo.IndexOf(" ", indexBreak);
                                            }

                                            // The second caption starts at the separator itself,
                                            // so it begins with the comma or the space.
                                            if (indexBreak > 0)
                                            {
                                                ResumoLabel.Caption = resumo.Substring(0, indexBreak);
                                                ResumoInterface.Caption = resumo.Substring(indexBreak);
                                            }
                                            else
                                            {
                                                // Fallback when no separator gave a positive index:
                                                // a hard split at 65 characters, which the length
                                                // check above guarantees is inside the string.
                                                ResumoLabel.Caption = resumo.Substring(0, 65);
                                                ResumoInterface.Caption = resumo.Substring(65);
                                            }
                                        }
                                    }
                                }));

                                atualiza = true;
                            }
                            else
                            {
                                // An incomplete row ends polling unless the caption already shows
                                // the no-recent-run text, so that state is not refreshed over and
                                // over.
                                if (ResumoInterface.Caption != "Sem execução recente!")
                                    atualiza = true;
                            }
                        }
                    } while (!atualiza && isProcessed && !string.IsNullOrEmpty(_intId));
                }
            }
        }

        /// <summary>
        /// Repopulates the interface panel once polling has found a change, but only while the form
        /// is active, still open and the pass was not cancelled.
        /// </summary>
        private void _bgThreadLogInterface_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsActivated)
            {
                if (!_formClosed && !e.Cancelled)
                    PreencheDadosInterface();
            }
        }

        /// <summary>
        /// Worker body for the grid refresh. On the first load it fetches data immediately. Later
        /// it sleeps in steps of _refreshInterval until AlterouStatusJob reports a change, a status
        /// check throws, or the retry count runs out, and only then returns BuscaDados as the
        /// result. Before it returns, it blocks until the form is activated or disposed.
        /// </summary>
        private void _bgThreadAtualizador_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bgWorker = sender as BackgroundWorker;

            // Setting Cancel here does not return early; the method still goes on into the
            // branches below.
            if (bgWorker.CancellationPending)
                e.Cancel = true;

            if (!_loadTela)
            {
                // _atualizaGrid still true means the previous pass refreshed, so this pass waits
                // three intervals before polling again and then clears the flag to start the wait
                // loop.
                if (_atualizaGrid)
                {
                    Thread.Sleep(_refreshInterval * 3);
                    _atualizaGrid = false;
                }

                // Counts polls that actually checked status. The first 12 such polls only raise it
                // to 12; the 13th forces a refresh, so the grid is reloaded at least every 13
                // active polls even without a status change.
                int cntRetry = 0;
                while (!_atualizaGrid)
                {
                    if (bgWorker.CancellationPending)
                    {
                        e.Cancel = true;
                        break;
                    }
                    Thread.Sleep(_refreshInterval);

                    // The same gating as in the completed handler: while a process panel is
                    // visible or any operation flag is set, polls neither check status nor count
                    // toward the retry limit.
                    if (!rbgProcesso2.Visible && !_procesLog && !_procesGrid && !_procesTask && !_procesUpDown && _atualizaAutomatic)
                    {
                        try
                        {
                            _atualizaGrid = AlterouStatusJob();
                        }
                        catch (Exception)
                        {
                            // A failing status check is treated as a change, so the data is
                            // reloaded rather than left stale.
                            _atualizaGrid = true;
                        }

                        if (cntRetry >= 12)
                            _atualizaGrid = true;
                        else
                            cntRetry++;

                        if (bgWorker.CancellationPending)
                        {
                            e.Cancel = true;
                            break;
                        }

                        // Data is fetched only when the loop is about to exit; otherwise the
                        // result is reset to null.
                        if (_atualizaGrid)
                            e.Result = BuscaDados();

                        else
                            e.Result = null;
                    }
                }
            }
            else
            {
                // First-load path: one immediate fetch unless cancellation was already requested.
                if (bgWorker.CancellationPending)
                {
                    e.Cancel = true;
                }
                else
                    e.Result = BuscaDados();
            }

            bool isProcessed = IsActivated;
            // Holds the worker until the form is activated or disposed, checking every 100 ms, so
            // RunWorkerCompleted does not fire while the form is inactive.
            while (!isProcessed)
            {
                Thread.Sleep(100);
                if (IsDisposed || IsActivated)
                    isProcessed = true;
            }
        }

        /// <summary>
        /// Loads the global extraction parameters into fields. Each field is set to its default
        /// first and then overridden by any scheduler parameter row whose ESP_PARAMNAME matches.
        /// Names that are not recognised are ignored, and if a name repeats, the last row wins. A
        /// non-numeric ESP_VALUE makes Convert.ToInt32 throw out of the method, leaving the later
        /// parameters unread.
        /// </summary>
        private void PreencheParametrosExtracao()
        {
            _numDias = 10;
            _oracleBatchSize = 50;
            _errorLimit = 1000;
            _timeOutSap = 3;

            // An empty or null result keeps all four defaults and shows a warning to the user.
            DataTable dt = server.GetSchedulerParam();

            if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr["ESP_PARAMNAME"].ToString() == "NUM_EXEC_EXT")
                        _numDias = Convert.ToInt32(dr["ESP_VALUE"].ToString());
                    if (dr["ESP_PARAMNAME"].ToString() == "ETL_ERROR_LIMIT")
                        _errorLimit = Convert.ToInt32(dr["ESP_VALUE"].ToString());
                    if (dr["ESP_PARAMNAME"].ToString() == "ETL_ORACLE_BATCHSIZE")
                        _oracleBatchSize = Convert.ToInt32(dr["ESP_VALUE"].ToString());
                    if (dr["ESP_PARAMNAME"].ToString() == "ETL_SAP_TIMEOUT")
                        _timeOutSap = Convert.ToInt32(dr["ESP_VALUE"].ToString());
                }
            }
            else
            {
                pwMessageBox.Show("Atenção não foi possível recuperar os parâmetros Globais do Processo de Extração, Seram aplicados os parâmetros Defaut para os controles", MessageType.Stop);
            }
        }

        /// <summary>
        /// Fills _dicImagensMap with an 18x18 bitmap per ETM_ID, decoded from the image bytes in
        /// the database. It queries only when the dictionary is null or empty, so a dictionary that
        /// already has entries is never reloaded. Rows with a null image are skipped, and for a
        /// repeated ETM_ID the first image is kept.
        /// </summary>
        private void LoadImages()
        {
            if (_dicImagensMap == null || _dicImagensMap.Count == 0)
            {
                DataTable dt = server.GetImagesMapLoad();

                _dicImagensMap = new Dictionary<string, Bitmap>();

                foreach (DataRow dr in dt.Rows)
                {
                    if (dr["ETM_IMAGE"] != DBNull.Value && !_dicImagensMap.ContainsKey(dr["ETM_ID"].ToString()))
                    {
                        // The bytes are copied into a MemoryStream and the position is rewound so
                        // that Bitmap reads from the start.
                        MemoryStream ms = new MemoryStream();
                        byte[] b = (byte[])dr["ETM_IMAGE"];
                        ms.Write(b, 0, b.Length);
                        ms.Position = 0;
                        Bitmap bret = new Bitmap(ms, false);
                        // The resized copy replaces bret, and the full-size bitmap is disposed by
                        // the using block; the copy no longer depends on the stream, which is why
                        // the stream can be disposed next.
                        using (Bitmap original = bret)
                            bret = resizeImage(original, new Size(18, 18));
                        ms.Dispose();
                        _dicImagensMap.Add(dr["ETM_ID"].ToString(), bret);
                    }
                }
            }
        }

        /// <summary>
        /// Returns a new bitmap scaled to the given size; the caller owns it and the source bitmap
        /// is left as is.
        /// </summary>
        public static Bitmap resizeImage(Bitmap imgToResize, Size size)
        {
            return (new Bitmap(imgToResize, size));
        }

        /// <summary>
        /// Turns the flat query rows into the grid's tree: remote system (ERS_ID), then mapping
        /// (ETC_ID type plus ETM_ID), then logs. It also rebuilds DicJobStatus from each log it
        /// creates. A row for a new type or a new mapping creates a Mapeamentos entry with at most
        /// that row's log. A row for an existing mapping only appends its log when DataLogOk
        /// accepts the date. At the end it binds the list, expands the rows, disables the process
        /// buttons and clears _montaGrid.
        /// </summary>
        private void MontaGrid(DataTable dtData)
        {
            // The status text is shown and the strip refreshed at once, since the rest of this
            // method runs on the UI thread and blocks repainting.
            sspBottom.Items["tssMessage"].Text = "Aguarde - Montando registros no Grid...";
            sspBottom.Refresh();
            try
            {
                // A failure is swallowed, so _dtTableRegProcess keeps whatever value it held
                // before.
                _dtTableRegProcess = server.RecuperaRegProcess(WindowsProcTools.SessionID);
            }
            catch (Exception)
            {
                ;
            }

            String hostFramework;
            // The host string is later compared with TASK_OWNER: the framework host for desktop
            // clients, or the client address and port for HTML5. Both are upper-cased, so the
            // comparison only works if TASK_OWNER is stored in upper case.
            if (WindowsProcTools.ZallavelDesktop.DesktopType != ZallavelDesktopType.HTML5)
                hostFramework = WindowsProcTools.AuthenticationInfo.FrameworkHost.ToUpper();
            else
                hostFramework = String.Format("{0}:{1}", WindowsProcTools.AuthenticationInfo.ClientAddress, WindowsProcTools.ServerPort).ToUpper();

            List<SistemaRemoto> sisRems = new List<SistemaRemoto>();
            SistemaRemoto sis = new SistemaRemoto();
            // Recreated on every build, so it holds only the TASK_IDs of logs shown in this grid.
            DicJobStatus = new Dictionary<string, int>();

            LoadImages();

            foreach (DataRow dr in dtData.Rows)
            {
                // Rows for the same ERS_ID share one SistemaRemoto. It is found again through
                // sisRems, which gets an entry per row, so this lookup returns the first object
                // added for that id.
                if (!sisRems.Exists(x => x.Id.Equals(dr["ERS_ID"].ToString())))
                {
                    sis = new SistemaRemoto()
                    {
                        Id = dr["ERS_ID"].ToString(),
                        Nome = dr["ERS_DESC"].ToString(),
                    };
                }
                else
                    sis = sisRems.Find(x => x.Id.Equals(dr["ERS_ID"].ToString()));

                if (sis.Mapeamentos == null)
                    sis.Mapeamentos = new List<Mapeamentos>();

                // First branch: this system has no mapping of this ETC_ID type yet.
                if (!sis.Mapeamentos.Exists(x => x.Id_Tipo.Equals(dr["ETC_ID"].ToString())))
                {
                    List<Logs> logs = new List<Logs>();

                    // The run date is the first non-empty value among processing date, schedule
                    // date and end date. It is looked up only when a log summary exists; otherwise
                    // it stays null.
                    DateTime? dataProcessamento = null;

                    if (!String.IsNullOrEmpty(dr["EPP_LOG_RESUMO"].ToString()))
                    {
                        if (dr["EPP_DATA_PROCESSAMENTO"] != null && !String.IsNullOrEmpty(dr["EPP_DATA_PROCESSAMENTO"].ToString()))
                            dataProcessamento = (DateTime)dr["EPP_DATA_PROCESSAMENTO"];
                        else if (dr["SCD_SCHEDULEDATE"] != null && !String.IsNullOrEmpty(dr["SCD_SCHEDULEDATE"].ToString()))
                            dataProcessamento = (DateTime)dr["SCD_SCHEDULEDATE"];
                        else if (dr["EPP_DATA_TERMINO_PROCESSAMENTO"] != null && !String.IsNullOrEmpty(dr["EPP_DATA_TERMINO_PROCESSAMENTO"].ToString()))
                            dataProcessamento = (DateTime)dr["EPP_DATA_TERMINO_PROCESSAMENTO"];
                    }

                    DateTime? dataSchedule = null;
                    if (dr["SCD_SCHEDULEDATE"] != null && !String.IsNullOrEmpty(dr["SCD_SCHEDULEDATE"].ToString()))
                        dataSchedule = (DateTime)dr["SCD_SCHEDULEDATE"];

                    // A log is kept if it has a date, a summary and passes DataLogOk against the
                    // schedule date and _numDias. A row with no date but a TASK_ID is also kept,
                    // and its DtExecucao is then DateTime's default.
                    if ((dataProcessamento.HasValue && !String.IsNullOrEmpty(dr["EPP_LOG_RESUMO"].ToString()) && DataLogOk(dataProcessamento, dataSchedule, _numDias)) ||
                        (!dataProcessamento.HasValue && dr["TASK_ID"] != null && !String.IsNullOrEmpty(dr["TASK_ID"].ToString())))
                    {
                        Logs log = new Logs
                        {
                            Id = dr["EPP_ID"].ToString(),
                            LogImage = Resources.detalhes,
                            DtExecucao = dataProcessamento.GetValueOrDefault()
                        };

                        // Without a frequency the raw summary is shown; with one,
                        // LogResumoFreqAgend builds the text from frequency, summary, schedule
                        // date and schedule time.
                        if (dr["EPP_FREQUENCIA"] == DBNull.Value)
                            log.Log = String.Format("Executada por: '{0}' - ", dr["USR_LOGIN"].ToString()) + dr["EPP_LOG_RESUMO"].ToString();
                        else
                            log.Log = String.Format("Executada por: '{0}' - ", dr["USR_LOGIN"].ToString()) + LogResumoFreqAgend(dr["EPP_FREQUENCIA"], dr["EPP_LOG_RESUMO"], dr["SCD_SCHEDULEDATE"], dr["SCD_SCHEDULETIME"]);

                        // Tasks owned by another host are flagged in the log text, using the
                        // hostFramework value computed above.
                        if (dr["TASK_OWNER"].ToString() != hostFramework)
                            log.Log = "Tarefa criada em outro Servidor: " + log.Log;

                        log.RegistrosEncontrados = dr["EPP_REGISTROS_ENCONTRADOS"].ToString();
                        log.RegistrosProcessados = dr["EPP_REGISTROS_PROCESSADOS"].ToString();
                        // The casts assume EPP_STATUS holds an int that is not DBNull whenever a
                        // log is created.
                        log.Status = (StatusJob)dr["EPP_STATUS"];
                        log.TaskId = dr["TASK_ID"].ToString();
                        if (dr["EPP_VIEW"] == DBNull.Value)
                            log.ViewDetail = 0;
                        else
                            log.ViewDetail = Convert.ToInt32(dr["EPP_VIEW"]);
                        logs.Add(log);

                        DicJobStatus.Add(dr["TASK_ID"].ToString(), (int)dr["EPP_STATUS"]);
                    }

                    Bitmap img = Resources.execSucess;

                    // Starts from the default success image and swaps in the mapping's own image
                    // when ETM_ID has one.
                    if (!String.IsNullOrEmpty(dr["ETM_ID"].ToString()))
                    {
                        // LoadImages only queries when the dictionary is empty, so a missing key
                        // in a filled dictionary leaves the default image.
                        if (_dicImagensMap == null || !_dicImagensMap.ContainsKey(dr["ETM_ID"].ToString()))
                        {
                            LoadImages();
                        }
                        if (_dicImagensMap.ContainsKey(dr["ETM_ID"].ToString()))
                            img = _dicImagensMap[dr["ETM_ID"].ToString()];
                    }

                    // GetImageTipo chooses the type icon from the row.
                    Bitmap imgTipo = GetImageTipo(dr);

                    string intId = string.Empty;
                    // A DBNull INT_ID becomes an empty string, and the interface polling worker
                    // skips empty ids.
                    if (!dr.IsNull("INT_ID"))
                        intId = dr["INT_ID"].ToString();

                    Mapeamentos map = new Mapeamentos
                    {
                        Id_Tipo = dr["ETC_ID"].ToString(),
                        Nome_Tipo = dr["ETC_DESC"].ToString(),
                        Image_Tipo = imgTipo,
                        Id = dr["ETM_ID"].ToString(),
                        Codigo = dr["ETM_CODIGO"].ToString(),
                        Logs = logs,
                        Conexao = dr["ETC_CODIGO"].ToString(),
                        Image = img,
                        IntId = intId
                    };
                    sis.Mapeamentos.Add(map);
                }
                else if (!sis.Mapeamentos.Exists(x => x.Id.Equals(dr["ETM_ID"].ToString())))
                {
                    List<Logs> logs = new List<Logs>();
                    DateTime? dataProcessamento = null;

                    if (!String.IsNullOrEmpty(dr["EPP_LOG_RESUMO"].ToString()))
                    {
                        if (dr["EPP_DATA_PROCESSAMENTO"] != null && !String.IsNullOrEmpty(dr["EPP_DATA_PROCESSAMENTO"].ToString()))
                            dataProcessamento = (DateTime)dr["EPP_DATA_PROCESSAMENTO"];
                        else if (dr["SCD_SCHEDULEDATE"] != null && !String.IsNullOrEmpty(dr["SCD_SCHEDULEDATE"].ToString()))
                            dataProcessamento = (DateTime)dr["SCD_SCHEDULEDATE"];
                        else if (dr["EPP_DATA_TERMINO_PROCESSAMENTO"] != null && !String.IsNullOrEmpty(dr["EPP_DATA_TERMINO_PROCESSAMENTO"].ToString()))
                            dataProcessamento = (DateTime)dr["EPP_DATA_TERMINO_PROCESSAMENTO"];
                    }

                    DateTime? dataSchedule = null;
                    if (dr["SCD_SCHEDULEDATE"] != null && !String.IsNullOrEmpty(dr["SCD_SCHEDULEDATE"].ToString()))
                        dataSchedule = (DateTime)dr["SCD_SCHEDULEDATE"];

                    if ((dataProcessamento.HasValue && !String.IsNullOrEmpty(dr["EPP_LOG_RESUMO"].ToString()) && DataLogOk(dataProcessamento, dataSchedule, _numDias)) ||
                        (!dataProcessamento.HasValue && dr["TASK_ID"] != null && !String.IsNullOrEmpty(dr["TASK_ID"].ToString())))
                    {
                        Logs log = new Logs
                        {
                            Id = dr["EPP_ID"].ToString(),
                            LogImage = Resources.detalhes,
                            DtExecucao = dataProcessamento.GetValueOrDefault()
                        };
                        if (dr["EPP_FREQUENCIA"] == DBNull.Value)
                            log.Log = String.Format("Executada por: '{0}' - ", dr["USR_LOGIN"].ToString()) + dr["EPP_LOG_RESUMO"].ToString();
                        else
                            log.Log = String.Format("Executada por: '{0}' - ", dr["USR_LOGIN"].ToString()) + LogResumoFreqAgend(dr["EPP_FREQUENCIA"], dr["EPP_LOG_RESUMO"], dr["SCD_SCHEDULEDATE"], dr["SCD_SCHEDULETIME"]);

                        if (dr["TASK_OWNER"].ToString() != hostFramework)
                            log.Log = "Tarefa criada em outro Servidor: " + log.Log;

                        log.RegistrosEncontrados = dr["EPP_REGISTROS_ENCONTRADOS"].ToString();
                        log.RegistrosProcessados = dr["EPP_REGISTROS_PROCESSADOS"].ToString();
                        log.Status = (StatusJob)dr["EPP_STATUS"];
                        log.TaskId = dr["TASK_ID"].ToString();
                        if (dr["EPP_VIEW"] == DBNull.Value)
                            log.ViewDetail = 0;
                        else
                            log.ViewDetail = Convert.ToInt32(dr["EPP_VIEW"]);
                        logs.Add(log);

                        DicJobStatus.Add(dr["TASK_ID"].ToString(), (int)dr["EPP_STATUS"]);
                    }

                    Bitmap img = Resources.execSucess;
                    if (!String.IsNullOrEmpty(dr["ETM_ID"].ToString()))
                    {
                        if (_dicImagensMap == null || !_dicImagensMap.ContainsKey(dr["ETM_ID"].ToString()))
                        {
                            LoadImages();
                        }
                        if (_dicImagensMap.ContainsKey(dr["ETM_ID"].ToString()))
                            img = _dicImagensMap[dr["ETM_ID"].ToString()];
                    }

                    Bitmap imgTipo = GetImageTipo(dr);

                    string intId = string.Empty;
                    if (!dr.IsNull("INT_ID"))
                        intId = dr["INT_ID"].ToString();

                    Mapeamentos map = new Mapeamentos
                    {
                        Id_Tipo = dr["ETC_ID"].ToString(),
                        Nome_Tipo = dr["ETC_DESC"].ToString(),
                        Image_Tipo = imgTipo,
                        Id = dr["ETM_ID"].ToString(),
                        Codigo = dr["ETM_CODIGO"].ToString(),
                        Logs = logs,
                        Conexao = dr["ETC_CODIGO"].ToString(),
                        Image = img,
                        IntId = intId
                    };
                    sis.Mapeamentos.Add(map);
                }
                else
                {
                    List<Logs> logs = new List<Logs>();
                    // The log is created before the filter. When the filter fails, its DtExecucao
                    // stays at DateTime's default and it is not added to DicJobStatus, but it
                    // still reaches the DataLogOk check below.
                    Logs log = new Logs();

                    DateTime? dataProcessamento = null;

                    if (!String.IsNullOrEmpty(dr["EPP_LOG_RESUMO"].ToString()))
                    {
                        if (dr["EPP_DATA_PROCESSAMENTO"] != null && !String.IsNullOrEmpty(dr["EPP_DATA_PROCESSAMENTO"].ToString()))
                            dataProcessamento = (DateTime)dr["EPP_DATA_PROCESSAMENTO"];
                        else if (dr["SCD_SCHEDULEDATE"] != null && !String.IsNullOrEmpty(dr["SCD_SCHEDULEDATE"].ToString()))
                            dataProcessamento = (DateTime)dr["SCD_SCHEDULEDATE"];
                        else if (dr["EPP_DATA_TERMINO_PROCESSAMENTO"] != null && !String.IsNullOrEmpty(dr["EPP_DATA_TERMINO_PROCESSAMENTO"].ToString()))
                            dataProcessamento = (DateTime)dr["EPP_DATA_TERMINO_PROCESSAMENTO"];
                    }

                    DateTime? dataSchedule = null;
                    if (dr["SCD_SCHEDULEDATE"] != null && !String.IsNullOrEmpty(dr["SCD_SCHEDULEDATE"].ToString()))
                        dataSchedule = (DateTime)dr["SCD_SCHEDULEDATE"];

                    if ((dataProcessamento.HasValue && !String.IsNullOrEmpty(dr["EPP_LOG_RESUMO"].ToString()) && DataLogOk(dataProcessamento, dataSchedule, _numDias)) ||
                        (!dataProcessamento.HasValue && dr["TASK_ID"] != null && !String.IsNullOrEmpty(dr["TASK_ID"].ToString())))
                    {
                        log.Id = dr["EPP_ID"].ToString();
                        log.LogImage = Resources.detalhes;
                        log.DtExecucao = dataProcessamento.GetValueOrDefault();
                        if (dr["EPP_FREQUENCIA"] == DBNull.Value)
                            log.Log = String.Format("Executada por: '{0}' - ", dr["USR_LOGIN"].ToString()) + dr["EPP_LOG_RESUMO"].ToString();
                        else
                            log.Log = String.Format("Executada por: '{0}' - ", dr["USR_LOGIN"].ToString()) + LogResumoFreqAgend(dr["EPP_FREQUENCIA"], dr["EPP_LOG_RESUMO"], dr["SCD_SCHEDULEDATE"], dr["SCD_SCHEDULETIME"]);

                        if (dr["TASK_OWNER"].ToString() != hostFramework)
                            log.Log = "Tarefa criada em outro Servidor: " + log.Log;

                        log.RegistrosEncontrados = dr["EPP_REGISTROS_ENCONTRADOS"].ToString();
                        log.RegistrosProcessados = dr["EPP_REGISTROS_PROCESSADOS"].ToString();
                        log.Status = (StatusJob)dr["EPP_STATUS"];
                        log.TaskId = dr["TASK_ID"].ToString();
                        if (dr["EPP_VIEW"] == DBNull.Value)
                            log.ViewDetail = 0;
                        else
                            log.ViewDetail = Convert.ToInt32(dr["EPP_VIEW"]);
                        logs.Add(log);

                        DicJobStatus.Add(dr["TASK_ID"].ToString(), (int)dr["EPP_STATUS"]);
                    }

                    // The lookup matches on both type and mapping id.
                    Mapeamentos map = sis.Mapeamentos.Find(x => x.Id_Tipo.Equals(dr["ETC_ID"].ToString()) && x.Id.Equals(dr["ETM_ID"].ToString()));
                    // A log is appended only when DataLogOk accepts its date with the current
                    // schedule date and _numDias.
                    if (DataLogOk(log.DtExecucao, dataSchedule, _numDias))
                        map.Logs.Add(log);
                }
                // Adds the system once per row, so sisRems can hold the same object several times.
                sisRems.Add(sis);
            }

            // Keeps only the first entry per system Id, which removes the repeats added for every
            // row.
            listData = new List<SistemaRemoto>();

            foreach (SistemaRemoto sisRem in sisRems)
            {
                if (!listData.Exists(x => x.Id.Equals(sisRem.Id)))
                    listData.Add(sisRem);
            }

            dgvExtracoes.DataSource = listData;
            dgvExtracoes.Refresh();

            grvMain.RefreshData();

            // Walks the rows from the last index down to zero and expands each one, nested levels
            // included, through RecursExpand.
            lock (grvMain)
            {
                for (int i = grvMain.RowCount; i >= 0; i--)
                    RecursExpand(grvMain, i);
            }

            // The binding resets the selection, so the action buttons start disabled until a row
            // is chosen again.
            btnProcessoProcessar.Enabled = false;
            btnProcessoSuspender.Enabled = false;
            btnProcessoRemover.Enabled = false;
            btnProcessoReprocessar.Enabled = false;
            btnUpDown.Enabled = false;

            // Clearing the flag marks the grid build as finished.
            _montaGrid = false;
            return;
        }

        #endregion Private Methods
    }
}
