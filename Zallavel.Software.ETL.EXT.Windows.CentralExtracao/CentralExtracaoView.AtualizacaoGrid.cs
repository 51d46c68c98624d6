/*
 * Drives the extraction panel's grid and toolbar: it reacts to row clicks, fills the interface
 * summary for the selected mapping, reloads the grid from the server and removes tasks. It also
 * saves the ETL settings and polls the scheduler to decide whether a refresh is due. Selecting a
 * mapping row copies its identifiers into shared fields such as _idMapeamento, _intId and
 * _idSistemaRemoto. PreencheDadosInterface then uses _intId to query the server and start the log
 * worker. AtualizaGrid records which mapping nodes are expanded through SaveState before MontaGrid
 * rebuilds the data, and then restores the focused row and the scroll position. Flags such as
 * _procesTask, _procesGrid, _procesUpDown and _montaGrid are set to true while each operation runs
 * and are cleared when it ends.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraTreeList.Columns;
using Zallavel.Software.ETL.EXT.Common.CentralExtracao;
using Zallavel.Software.ETL.EXT.Common.Extracao;
using Zallavel.Software.ETL.EXT.Common.SistemaRemotoParams;
using Zallavel.Software.Framework.BaseClasses;
using static Zallavel.Software.Framework.BaseClasses.Utils;
using Zallavel.Software.Framework.Windows.Classes.BaseClasses;
using Zallavel.Software.Framework.Windows.Forms.BaseForms;
using Zallavel.Software.Framework.Windows.Forms.BaseInterfaces;
using Zallavel.Software.Framework.Windows.Forms.Components;
using Zallavel.Software.Framework.Windows.Forms.WinTools;

namespace Zallavel.Software.ETL.EXT.Windows.CentralExtracao
{
    public partial class CentralExtracaoView : PanelTransaction, IDesktopForm
    {
        #region Métodos auxiliares
        //retorna a condição filtro para consulta dos BU's pelo id_sistema do sistema selecionado
        private ParameterList GetFilterControlParameterList(Node node)
        {
            // Builds the parameter list from the filter control's tree model and criteria, passing
            // _pdti as well only when it holds at least one entry.
            FilterControlParameter pars = null;
            if (_pdti.Count > 0)
                pars = new FilterControlParameter(ucFilters.ftcFilter.FilterTreeNodeModel, ucFilters.ftcFilter.FilterCriteria, _pdti);
            else
                pars = new FilterControlParameter(ucFilters.ftcFilter.FilterTreeNodeModel, ucFilters.ftcFilter.FilterCriteria);
            
            return
                pars.GetParameterList();
        }

        //Tratar os parenteses de acordo com os operadores logicos 
        private string TrataParentheses(string stFilter)
        {
            // stFilter must not be null, because Trim is called on it first. An empty or blank
            // filter comes back as an empty string, and everything else is returned in upper case.
            var newFilter = stFilter.Trim().ToUpper();

            if (!string.IsNullOrEmpty(newFilter))
            {
                //ver se tem (   or   ou   (  and   
                newFilter = newFilter.Replace("( OR", "(");
                // These replacements remove a connector left just inside a parenthesis. For
                // example, "(A = 1 OR B = 2 OR )" becomes "(A = 1 OR B = 2  )", and "( AND X = 1)"
                // becomes "( X = 1)".
                newFilter = newFilter.Replace("OR )", " )");
                newFilter = newFilter.Replace("( AND", "(");
                newFilter = newFilter.Replace("AND )", " )");

                // Only one trailing connector is removed, and the space before it stays. For
                // example, "A = 1 AND" becomes "A = 1 " and "A = 1 NONE" becomes "A = 1 ". AND is
                // tested before OR, and NONE is tested last.
                if (newFilter.EndsWith("AND"))
                {
                    return newFilter.Remove(newFilter.Length - 3);
                }
                else if (newFilter.EndsWith("OR"))
                {
                    return newFilter.Remove(newFilter.Length - 2);
                }
                else if (newFilter.EndsWith("NONE"))
                {
                    return newFilter.Remove(newFilter.Length - 4);
                }
            }

            return newFilter;
        }

        //Traduz o Operator de acordo com o valor do filtro escolhido
        private string GetOperatorValue(Operator op)
        {
            // Any Operator value without a case here leaves the result as an empty string. Like
            // and In are returned as words, not symbols.
            var stReturn = string.Empty;
            switch (op)
            {
                case Operator.Equal:
                    stReturn = "=";
                    break;
                case Operator.Different:
                    stReturn = "<>";
                    break;
                case Operator.LessThan:
                    stReturn = "<";
                    break;
                case Operator.LessThanEqual:
                    stReturn = "<=";
                    break;
                case Operator.GreaterThan:
                    stReturn = ">";
                    break;
                case Operator.GreaterThanEqual:
                    stReturn = ">=";
                    break;
                case Operator.Like:
                    stReturn = "Like";
                    break;
                case Operator.In:
                    stReturn = "In";
                    break;
                case Operator.OpenParenthesis:
                    stReturn = "(";
                    break;
                case Operator.CloseParenthesis:
                    stReturn = ")";
                    break;
            }

            return stReturn;
        }

        // processar a grid de Processos
        private void btnProcessoProcessar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Prepares the processing components first and then collapses the panel.
            InicializaComponentesProcessamento();
            OpenClose(CollapseAction.Close);
        }
        
        /// <summary>
        /// Obtêm o tipo de mapeamento selecionado: Sonda ou Customizado 
        /// </summary>
        /// <returns>Sonda ou Custom</returns>
        private string GetTypeMapping()
        {
            var stReturn = "Sonda";

            // With no mapping selected, the method returns an empty string, not "Sonda". With a
            // mapping selected, the server answer must be "1" or "2"; any other text is thrown as
            // an ApplicationException carrying that text as its message.
            if (!string.IsNullOrEmpty(_idMapeamento))
            {
                stReturn = server.GetTypeMapping(_idMapeamento);
                if (stReturn != "1" && stReturn != "2")
                {
                    throw new ApplicationException(stReturn);
                }
                else
                {
                    // "1" maps to "Sonda" and "2" maps to "Custom".
                    if (stReturn == "1")
                        return "Sonda";
                    return "Custom";
                }
            }
            return string.Empty;
        }

        #endregion

        #region Processos
        private void dgvExtracoes_Click(object sender, EventArgs e)
        {
            // Calls AtualizaBotoes with its default argument, so the process buttons are disabled
            // and Suspender keeps its current state.
            AtualizaBotoes();
        }
        #endregion

        #region Seleção de linhas e estado dos botões
        private void grvMain_Click(object sender, EventArgs e)
        {
            // Same as the process grid click: disables the action buttons but leaves Suspender
            // unchanged.
            AtualizaBotoes();
        }

        private void grvMapeamentos_Click(object sender, EventArgs e)
        {
            // Passes the clicked view along, so the handler reads the detail view that raised the
            // click rather than a fixed grid.
            FocusRowAuxiliar(sender);
        }

        /// <summary>
        /// Colocar o foco na linha da grid passada por parametro e preencher as variaveis globais com os dados da linha selecionada
        /// </summary>
        /// <param name="sender">grid</param>
        private void FocusRowAuxiliar(object sender)
        {
            if (sender == null) { return; }

            var view = sender as GridView;
            // Only a detail view has a ParentView, so clicks on the top-level grid are ignored and
            // only nested mapping rows fill the shared fields.
            if (view.ParentView == null)
                return;

            // Each of Codigo, Id, Id_Tipo, Conexao and IntId is read from the focused row and
            // turned into a string with ToString, so these columns are expected to exist and hold
            // values.
            _codigoMapeamento = view.GetRowCellValue(view.FocusedRowHandle, view.Columns["Codigo"]).ToString();  //Codigo
            _idMapeamento = view.GetRowCellValue(view.FocusedRowHandle, view.Columns["Id"]).ToString();
            _idTipoConexao = view.GetRowCellValue(view.FocusedRowHandle, view.Columns["Id_Tipo"]).ToString();
            _conexao = view.GetRowCellValue(view.FocusedRowHandle, view.Columns["Conexao"]).ToString();
            _intId = view.GetRowCellValue(view.FocusedRowHandle, view.Columns["IntId"]).ToString();

            //Busca o Id do Sistema Remoto selecionado, acima do mapeamento
            var sr = view.SourceRow as SistemaRemoto;
            // SourceRow is the parent row the detail view belongs to; its remote system Id
            // identifies which system the selected mapping sits under.
            _idSistemaRemoto = sr.Id;

            // The key is plain string concatenation. For example, system "10" with mapping "25"
            // gives "1025", which is the same form SaveState builds for DicStateRowExpanded.
            _currentExtraction = _idSistemaRemoto + _idMapeamento;

            // The mapping id is added to DicRowExpanded only once, while the combined key is added
            // to DicStateRowExpanded on every click.
            if (!DicRowExpanded.Contains(_idMapeamento))
                DicRowExpanded.Add(_idMapeamento);
            DicStateRowExpanded.Add(_currentExtraction);

            // A new mapping selection allows only Processar. The interface labels are reset here
            // so that PreencheDadosInterface starts from a clean state and fills them only when
            // the server returns data.
            btnProcessoProcessar.Enabled = true;
            btnProcessoSuspender.Enabled = false;
            btnProcessoRemover.Enabled = false;
            btnProcessoReprocessar.Enabled = false;
            btnLogInterface.Enabled = false;
            NomeInterface.Caption = "Selecione a Extração";
            ResumoLabel.Caption = "...";
            ResumoInterface.Caption = string.Empty;
            _taskInterface = string.Empty;

            PreencheDadosInterface();

            // The up/down button is enabled only when the connection type is exactly "TXT".
            if (view.GetRowCellValue(view.FocusedRowHandle, view.Columns["Conexao"]).ToString().Equals("TXT"))
                btnUpDown.Enabled = true;
            else
                btnUpDown.Enabled = false;

            //Montar a Grid de logs para tirar o Scroll da Master
            var detailViewOfMaster =
                view.GetDetailView(view.FocusedRowHandle, 0)
                    as
                    GridView;
            // Relation index 0 is the log detail of the focused mapping. The result is null when
            // that detail has not been created, and then no colouring happens.
            if (detailViewOfMaster != null)
            {
                //First level cycle, add a handler for the first-level detail grid

                for (int countDetails = detailViewOfMaster.DataRowCount, j = 0; j < countDetails; j++)
                {
                    // Each row of this detail view is expected to be a Logs object. A row with
                    // ViewDetail 0 gets the colour for its status and log, and any other row keeps
                    // black.
                    var row = (Logs) detailViewOfMaster.GetRow(j);

                    var strColor = "#000000";
                    if (row.ViewDetail == 0)
                        strColor = GetColorByStatus(row.Status, row.Log);

                    // A new helper is created for every row and stored in _CellColorHelper, so the
                    // field ends up holding the helper for the last row. The first four columns of
                    // each row get the same colour.
                    _CellColorHelper = new CellColorHelper(detailViewOfMaster);
                    _CellColorHelper.SetCellColor(j, detailViewOfMaster.Columns[0],
                        ColorTranslator.FromHtml(strColor), row.ViewDetail);

                    _CellColorHelper.SetCellColor(j, detailViewOfMaster.Columns[1],
                        ColorTranslator.FromHtml(strColor), row.ViewDetail);

                    _CellColorHelper.SetCellColor(j, detailViewOfMaster.Columns[2],
                        ColorTranslator.FromHtml(strColor), row.ViewDetail);

                    _CellColorHelper.SetCellColor(j, detailViewOfMaster.Columns[3],
                        ColorTranslator.FromHtml(strColor), row.ViewDetail);

                    // Removing the handler before adding it keeps a single RowStyle subscription,
                    // even though this runs once per log row and again on every click.
                    detailViewOfMaster.RowStyle -= masterView_RowStyle;
                    detailViewOfMaster.RowStyle += masterView_RowStyle;
                }
            }
        }

        private void PreencheDadosInterface()
        {
            // _montaGrid stays true while the interface data is loaded. The status bar is
            // refreshed at once so the wait message is painted before the blocking server call.
            _montaGrid = true;
            sspBottom.Items["tssMessage"].Text = "Aguarde - Buscando dados da tarefa de Interface...";
            sspBottom.Refresh();
            Cursor = Cursors.WaitCursor;
            try
            {
                // An empty _intId means the extraction has no linked interface, so the else branch
                // shows that and stops the log worker.
                if (!string.IsNullOrEmpty(_intId))
                {
                    var ds = server.GetInterfaceInfo(_intId);
                    // Only the first returned row is used. An empty or null result changes none of
                    // the labels but still starts the log worker below.
                    if (ds != null && ds.Rows != null && ds.Rows.Count > 0)
                    {
                        // TASK_ID, INT_NOME and IPP_LOG_RESUMO must all be non-null to show a
                        // summary. If any of them is null, only the interface name and a
                        // no-recent-execution message are shown.
                        if (!ds.Rows[0].IsNull("TASK_ID") && !ds.Rows[0].IsNull("INT_NOME") &&
                            !ds.Rows[0].IsNull("IPP_LOG_RESUMO"))
                        {
                            btnLogInterface.Enabled = true;
                            _taskInterface = ds.Rows[0]["TASK_ID"].ToString();
                            NomeInterface.Caption = "Interface: " + ds.Rows[0]["INT_NOME"];

                            var st = LogResumoFreqAgend(ds.Rows[0]["IPP_FREQUENCIA"],
                                ds.Rows[0]["IPP_LOG_RESUMO"].ToString(), null, null);

                            if (st != null)
                            {
                                // A summary of at most 65 characters fits on ResumoLabel. A longer
                                // one is split across ResumoLabel and ResumoInterface, first at a
                                // comma if there is one, otherwise at a space, otherwise at a
                                // fixed position.
                                if (st.Count() <= 65)
                                {
                                    ResumoLabel.Caption = st;
                                    ResumoInterface.Caption = string.Empty;
                                }
                                else
                                {
                                    //dividir a string em duas a partir do 65 char
                                    var iSplit = 0;

                                    //quando o resumo vem na interface primeiro quebra nas virgulas, depois nos espaços

                                    if (st.Contains(','))
                                    {
                                        var valid = true;

                                        // The loop moves iSplit from comma to comma while the next
                                        // comma still lies within the first 85 characters. For
                                        // example, with commas at 30, 60 and 90 in a 120-character
                                        // text, it stops at 60 because the next comma is at 90.
                                        // The first label may therefore exceed 65 characters, up
                                        // to 85.
                                        while ((st.IndexOf(",", iSplit + 1) > 0) & valid)
                                        {
                                            iSplit = st.IndexOf(",", iSplit + 1);
                                            var indice = st.IndexOf(",", iSplit + 1);
                                            if ((indice > 0) && (st.Substring(0, indice).Length <= 85))
                                                valid = true;
                                            else
                                                valid = false;
                                        }

                                        // When iSplit already points at a comma, IndexOf from that
                                        // position returns the same index. A single comma at
                                        // position 0 leaves iSplit at 0, which falls through to
                                        // the fixed 65-character split.
                                        iSplit = st.IndexOf(",", iSplit);
                                    }
                                    else if (st.Contains(' ') && !string.IsNullOrEmpty(st.Trim()))
                                    {
                                        var valid = true;

                                        // Uses the same 85-character rule as the comma loop,
                                        // applied to spaces. It is taken only when there is no
                                        // comma and the text is not blank.
                                        while ((st.IndexOf(" ", iSplit + 1) > 0) & valid)
                                        {
                                            iSplit = st.IndexOf(" ", iSplit + 1);
                                            var indice = st.IndexOf(" ", iSplit + 1);
                                            if ((indice > 0) && (st.Substring(0, indice).Length <= 85))
                                                valid = true;
                                            else
                                                valid = false;
                                        }

                                        iSplit = st.IndexOf(" ", iSplit);
                                    }

                                    // The second part starts at the separator itself. If that part
                                    // is longer than 65 characters, it is cut to 62 characters
                                    // plus "...", which keeps it at 65 on screen.
                                    if (iSplit > 0)
                                    {
                                        ResumoLabel.Caption = st.Substring(0, iSplit);
                                        if (st.Substring(iSplit).Length > 65)
                                            ResumoInterface.Caption = st.Substring(iSplit, 62) + "...";
                                        else
                                            ResumoInterface.Caption = st.Substring(iSplit);
                                    }
                                    else
                                    {
                                        // Hard split when no usable separator exists. For a
                                        // 140-character text, the first label gets characters 0–64
                                        // and the second gets characters 65–126 followed by "...".
                                        ResumoLabel.Caption = st.Substring(0, 65);
                                        if (st.Substring(65).Length > 65)
                                            ResumoInterface.Caption = st.Substring(65, 62) + "...";
                                        else
                                            ResumoInterface.Caption = st.Substring(65);
                                    }
                                }
                            }
                        }
                        else
                        {
                            btnLogInterface.Enabled = false;
                            NomeInterface.Caption = "Interface: " + ds.Rows[0]["INT_NOME"];
                            ResumoLabel.Caption = "Sem execução recente!";
                            ResumoInterface.Caption = string.Empty;
                        }
                    }

                    // RunWorkerAsync is called only when the worker is idle, because a
                    // BackgroundWorker throws if it is started while busy.
                    if (!_bgThreadLogInterface.IsBusy)
                        _bgThreadLogInterface.RunWorkerAsync();
                }
                else
                {
                    NomeInterface.Caption = "Extração não possui Interface associada";
                    ResumoInterface.Caption = "Não existem informações de Execução";

                    // Without an interface, a running log worker is asked to cancel; an idle one
                    // is left alone.
                    if (_bgThreadLogInterface.IsBusy)
                        _bgThreadLogInterface.CancelAsync();
                }
            }
            catch (Exception ex)
            {
                // Any failure in the lookup leaves the interface panel showing N/D, disables the
                // log button and does not rethrow.
                btnLogInterface.Enabled = false;
                NomeInterface.Caption = " N/D ";
                ResumoLabel.Caption = "Não foi possível recurerar os Dados da Interface!";
                ResumoInterface.Caption = string.Empty;

                // The event-log entry joins the message, the stack trace and the inner exception's
                // message and stack trace, so the details are kept even though the user sees only
                // a short caption.
                var msgErro = "Falha ao Buscar os dados da tarefa de Interface. Mensagem: " + ex.Message;
                if (!string.IsNullOrEmpty(ex.StackTrace))
                    msgErro += " - StackTrace: " + ex.StackTrace;
                if (ex.InnerException != null)
                {
                    msgErro += " - InnerException: " + ex.InnerException.Message;
                    if (!string.IsNullOrEmpty(ex.InnerException.StackTrace))
                        msgErro += " - InnerException-StackTrace: " + ex.InnerException.StackTrace;
                }

                ETLUtils.ETLWriteEventLog("PW.ETL", msgErro,
                    EventLogEntryType.Error);
            }
            // Runs after both the success path and the handled failure, clearing the wait message,
            // restoring the cursor and releasing _montaGrid.
            sspBottom.Items["tssMessage"].Text = " ";
            sspBottom.Refresh();
            Cursor = Cursors.Default;
            _montaGrid = false;
        }


        /// <summary>
        /// Controla o estado dos botões de acordo com status da Job passado por parametro
        /// </summary>
        /// <param name="status">Status da Job aonde o cursor está posicionado</param>
        private void ControlaBotoesByStatusJob(int status)
        {

            //Suspender
            //Sempre habilitado na linha do pai, exceto quando estiver na linha dos filhos QuandoClicar suspende em batch o mapeamento com base no status
            //
            //Reprocessar
            //habilitado apenas quando o status = (3)Finalizada com erro ou (4)Em estado Desconhecido

           
            btnUpDown.Enabled = false;
            // Examples: status 2 enables only Suspender; status 3 or 4 enables Reprocessar and
            // Remover; status 6 disables everything shown here. Any other value enables only
            // Remover.
            btnProcessoProcessar.Enabled = false;
            btnProcessoSuspender.Enabled = status.Equals(2);
            btnProcessoReprocessar.Enabled = status.Equals(3) || status.Equals(4);
            btnProcessoRemover.Enabled = !(status.Equals(2) || status.Equals(6));
            btnLogInterface.Enabled = false;
            NomeInterface.Caption = "Selecione a Extração";
            ResumoLabel.Caption = "Resumo Execução ";
            ResumoInterface.Caption = string.Empty;
            _taskInterface = string.Empty;
            // The labels are reset before the interface data is reloaded for whatever _intId the
            // last mapping selection left.
            PreencheDadosInterface();
        }

        /// <summary>
        /// Retorna o Status convertido para Int 
        /// </summary>
        /// <returns>Int com status</returns>
        private int GetStatusLog()
        {
            // Depends on _log having been set for the current row; the status enum is returned as
            // its numeric value.
            return (int)_log.Status;
        }

        /// <summary>
        /// Desabilita os botões de controle de processos da ETL. 
        /// </summary>
        private void AtualizaBotoes(bool disableAll = false)
        {
            // Remover, Reprocessar, Processar and UpDown are always disabled here, while Suspender
            // is disabled only when disableAll is true.
            btnProcessoRemover.Enabled = false;
            btnProcessoReprocessar.Enabled = false;
            btnProcessoProcessar.Enabled = false;
            btnUpDown.Enabled = false;
            if (disableAll)
                btnProcessoSuspender.Enabled = false; 
        }

        
        #endregion

        #region Métodos de Comunicação
        /// <summary>
        /// Remove os agendamentos da tarefa 
        /// </summary>
        private void btnProcessoRemover_ItemClick(object sender, ItemClickEventArgs e)
        {
            // _procesTask marks a removal in progress. Every early return below clears it and
            // resets the cursor and the status text.
            _procesTask = true;
            sspBottom.Items["tssMessage"].Text = "Aguarde - Removendo tarefa...";
            Cursor = Cursors.WaitCursor;
            
            sspBottom.Refresh();

            // With no TaskId on the current log, nothing is removed and the handler only reloads
            // the grid.
            if (!string.IsNullOrEmpty(_log.TaskId))
            {
                //Busca o status da tarefa para validar a remoção
                var job = WindowsProcTools.Scheduler.GetTaskById(_log.TaskId);
                // A task that the scheduler reports as ExecutionStarted is never removed; the user
                // is warned and the handler returns.
                if (job != null &&
                    job.Scd_TaskStatus == SchedulerJob.ScheduleStatus.ExecutionStarted)
                {
                    //Se o status for Processo em execução Muda uma mensagem informando e cancela a remoção
                    if (job.Scd_TaskStatus == SchedulerJob.ScheduleStatus.ExecutionStarted)
                    {
                        pwMessageBox.Show("Não é possível remover a tarefa poís ela está em Execução.", MessageType.Warning);
                        _procesTask = false;
                        Cursor = Cursors.Default;
                        sspBottom.Items["tssMessage"].Text = " ";
                        return;
                    } 
                    else if (job.Scd_TaskStatus == SchedulerJob.ScheduleStatus.Waiting)
                    {
                        //se o status for Pendente (Tarefa Agendada) Muda uma mensagem informando e confirma a remoção
                        if (pwMessageBox.Show("A tarefa possui um agendamento deseja continuar com a Exclusão?", MessageType.YesNo) != DialogResult.Yes)
                        {
                            _procesTask = false;
                            Cursor = Cursors.Default;
                            sspBottom.Items["tssMessage"].Text = " ";
                            return;
                        }
                    }
                }
                else if(_log.Status == StatusJob.Pending &&
                    !(pwMessageBox.Show("A tarefa possui um agendamento deseja continuar com a Exclusão?", MessageType.YesNo) == DialogResult.Yes))
                {
                    _procesTask = false;
                    Cursor = Cursors.Default;
                    sspBottom.Items["tssMessage"].Text = " ";
                    return;
                }

                // Removal happens only when _processId is set. The panel record is removed first,
                // then the scheduled task if it has a schedule type other than None, and finally
                // the task's logs.
                if (!string.IsNullOrEmpty(_processId))
                {
                    server.RemoveRegPainel(_processId);
                    btnProcessoRemover.Enabled = false;
                    btnProcessoReprocessar.Enabled = false;

                    if (job != null && job.Scd_ScheduleType != SchedulerJob.ScheduleType.None)
                    {
                        //Excluir a tarefa do Schedule
                        WindowsProcTools.Trace(WindowsProcTools.ApplicationParams, 
                            TraceLevels.TL_Debug, 
                            "REMOVER",
                            "Status da tarefa: " + _log.Status,
                            "");

                        // The scheduler entry is removed only for tasks that have a schedule type,
                        // so a task with type None keeps its scheduler entry and only its logs and
                        // panel record are removed.
                        WindowsProcTools.Scheduler.RemoveTask(_log.TaskId);
                    }

                    server.ExcluiTarefaLogs(_log.TaskId); 
                }

                
            }
            // The flag is cleared before the forced reload, so the grid refresh does not see a
            // removal in progress.
            _procesTask = false;
            //Atualiza o Grid
            AtualizaGrid(true);

            sspBottom.Items["tssMessage"].Text = " ";
            sspBottom.Refresh();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Salva as configurações da ETL (limite de erros, tamanho do lote Oracle, número de dias e timeout SAP)
        /// </summary>
        private void btConfigSalvar_ItemClick(object sender, ItemClickEventArgs e)
        {

            // _procesUpDown is set to true while the settings are saved and cleared again at the
            // end, whatever the outcome.
            _procesUpDown = true;

            // The server returns true on success. The grid is then forced to reload and Salvar is
            // disabled. On failure, Salvar stays enabled so the user can try again.
            var update = server.AtualizaConfiguracoesETL(_errorLimit, _oracleBatchSize, _numDias, _timeOutSap);

            if (update)
            {
                pwMessageBox.Show("Configurações salvas com sucesso!", MessageType.Information);
                AtualizaGrid(true);
                btConfigSalvar.Enabled = false;
            }
            else
            {
                pwMessageBox.Show("Não foi possível salvar as Configurações!", MessageType.Warning);
                btConfigSalvar.Enabled = true;
            }

            _procesUpDown = false;
        }


        #region Manter o estado do flag de expandido das grids 

        /// <summary>
        /// Walks a grid recursively and records, for each expanded mapping detail, the mapping id
        /// in DicRowExpanded and the system-plus-mapping key in DicStateRowExpanded. This lets the
        /// expanded state survive a rebuild.
        /// </summary>
        public void SaveState(GridView masterView, int masterRowHandle)
        {
            // Each relation of the master row may have a detail view. GetDetailView returns a
            // GridView only for details that exist, so collapsed rows add nothing.
            var detailCountOfMaster = masterView.GetRelationCount(masterRowHandle);

            for (var i = 0; i < detailCountOfMaster; i++)
            {
                //Antes de guardar o estado devemos validar se o nó é de Mapeamento, pois em outra situacao não precisa ser tratado
                var gridView =
                    masterView.GetDetailView(masterRowHandle, i)
                        as
                        GridView;

                // Only rows of the grvMapeamentos view are recorded; other levels are just
                // traversed.
                if (gridView != null && masterView.Name.Equals("grvMapeamentos"))
                {
                    var id = masterView.GetRowCellValue(masterRowHandle, masterView.Columns["Id"]);

                    var sr = masterView.SourceRow as SistemaRemoto;

                    if (!DicRowExpanded.Contains(id.ToString()))
                        DicRowExpanded.Add(id.ToString());

                    // Builds the same key as _currentExtraction. For example, system "10" with
                    // mapping id "25" gives "1025". Both lists are checked before adding, so
                    // repeated saves add no duplicates.
                    id = sr.Id + id.ToString();
                    if (!DicStateRowExpanded.Contains(id.ToString()))
                        DicStateRowExpanded.Add(id.ToString());
                }

                //Após verificar devemos verificar se existem nós filhos 

                if (gridView != null)
                {
                    // Recurses into every data row of the detail view so that nested details are
                    // saved too.
                    for (
                        int countDetails = gridView.DataRowCount,
                            j = 0;
                        j < countDetails;
                        j++)
                    {
                        // Appends a "parent-child" row-handle pair to txt for every row visited.
                        // For example, row 2 of the detail of master row 0 adds "0-2".
                        txt += masterRowHandle + "-" + j + Environment.NewLine;
                        SaveState(gridView, j);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Atualizar a Grid 
        /// </summary>
        /// <param name="forcaUpdate">Caso seja passado true força a reconsulta na base remota</param>
        private void AtualizaGrid(bool forcaUpdate = false)
        {



            // _procesGrid is true while the grid is rebuilt and cleared at the end. _atualizaGrid
            // is cleared at the start.
            _atualizaGrid = false;
            _procesGrid = true;

            var intLocate = string.Empty;
            var topRowIndex = 0;

            try
            {
                //Pegar a linha corrente antes de atualizar para selecionar apos o refresh
                if (grvMain.GetFocusedRow() != null)
                {
                    // The focused row handle and the first visible row are saved so that the same
                    // position and scroll can be restored after the reload.
                    intLocate = grvMain.FocusedRowHandle.ToString();
                    
                    topRowIndex = grvMain.TopRowIndex;
                }

                btnProcessoProcessar.Enabled = false;
                btnProcessoSuspender.Enabled = false;
                btnProcessoReprocessar.Enabled = false;
                btnProcessoRemover.Enabled = false;



                sspBottom.Items["tssMessage"].Text = "Aguarde - Atualizando Grid...";
                sspBottom.Refresh();
                Cursor = Cursors.WaitCursor;


                // Without forcaUpdate, data prepared by the worker in _dtDataWorker is used once
                // and then cleared, and forcaUpdate is set so the grid is rebuilt. If no worker
                // data exists and forcaUpdate is false, BuscaDados fills _dtData but the rebuild
                // below is skipped.
                if ((forcaUpdate) || (_dtDataWorker == null))
                    _dtData = BuscaDados(); //IMPORTANTE AQUI
                else
                {
                    forcaUpdate = true;

                    _dtData = _dtDataWorker;
                    _dtDataWorker = null;
                }


                // The rebuild needs non-null data. Expanded states are saved before MontaGrid
                // replaces the rows, and ListIdLogs starts empty for the new data.
                if (forcaUpdate && _dtData != null)
                {
                    //Salvar o Estado de expanded das nodes de Processos
                    for (int i = 0; i < grvMain.RowCount; i++)
                    {
                        SaveState(grvMain, i);
                    }

                    ListIdLogs = new List<Logs>();

                    if (_dtData.Rows.Count > 0)
                    {
                        MontaGrid(_dtData);
                    }
                    else
                    {
                        // An empty result with no filter flag set means there are no remote
                        // systems at all. With a filter set, the user may repeat the query without
                        // filters.
                        if (!_buscaPorSistema && !_buscaEmExecucao && !_buscaProcessadas)
                        {
                            pwMessageBox.Show("Não existem Sistemas Remotos de origem cadastrados.", MessageType.Warning);
                        }
                        else
                        {
                            if (
                            pwMessageBox.Show(
                                "Não foram encontrados registros conforme o filtro. Deseja executar a consulta sem o filtro aplicado?",
                                MessageType.YesNo) == DialogResult.Yes)
                            {
                                // Clearing the three filter flags and greying their buttons makes
                                // the repeated BuscaDados run without filters. If the user
                                // declines, the empty result is still passed to MontaGrid.
                                btnFiltPorSistema.Enabled = false;
                                btnFiltPorSistema.ForeColor = System.Drawing.Color.FromArgb(102,120,144);
                                _buscaPorSistema = false;
                                btnFiltPorProcessada.ForeColor = System.Drawing.Color.FromArgb(102, 120, 144);
                                _buscaProcessadas = false;
                                btnFiltEmExec.ForeColor = System.Drawing.Color.FromArgb(102, 120, 144);
                                _buscaEmExecucao = false;
                                _dtData = BuscaDados();

                                if (_dtData.Rows.Count > 0)
                                {
                                    MontaGrid(_dtData);
                                }
                                else
                                {
                                    //Mostra uma mensagem modal, informando que é preciso cadastrar Sistemas Remotos,
                                    //pois nenhum foi encontrado
                                    pwMessageBox.Show("Não existem Sistemas Remotos de origem cadastrados.",
                                        MessageType.Warning);
                                }
                            }
                            else
                                MontaGrid(_dtData);
                        }
                        
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading or building is shown to the user; the cleanup and
                // focus restore below still run.
                pwMessageBox.Show("Não foi Possível atualizar o Grid de Extrações", ex.Message, ex.StackTrace);
            }

            _openHeight = 400;
            sspBottom.Items["tssMessage"].Text = " ";
            sspBottom.Refresh();
            Cursor = Cursors.Default;

            // The saved handle is reapplied as a number. After a rebuild it selects whatever row
            // now holds that handle, and AtualizaBotoes then disables the action buttons.
            if (!string.IsNullOrEmpty(intLocate))
            {
                grvMain.SelectRow(System.Convert.ToInt32(intLocate));
                grvMain.FocusedRowHandle = System.Convert.ToInt32(intLocate);
                grvMain.TopRowIndex = topRowIndex;
                grvMain.Focus();

                AtualizaBotoes();
            }

            _procesGrid = false;
        }

        /// <summary>
        /// Busca os Status das Jobs e verifica se o dicionário foi alterado
        /// </summary>
        private bool AlterouStatusJob()
        {
            // The scheduler is asked for the current status of every task in DicJobStatus while
            // the dictionary is locked, so it cannot change while it is being enumerated. Only the
            // SCD_TASKSTATUS entry is compared.
            var alterado = false;

            lock (DicJobStatus)
            {
                foreach (var dr in DicJobStatus)
                {
                    var dicStatusAtual = WindowsProcTools.Scheduler.GetTaskStatus(dr.Key);

                    foreach (var ds in dicStatusAtual)
                    {
                        if (ds.Key.Equals("SCD_TASKSTATUS"))
                        {
                            var job = WindowsProcTools.Scheduler.GetTask(dr.Key);

                            //Comparar os status
                            if (dr.Value.ToString() != ds.Value.ToString() && dr.Value.ToString() != "3" &&
                                dr.Value.ToString() != "4" && dr.Value.ToString() != "9")
                            {
                                alterado = true;
                            }
                            else if ((dr.Value.ToString() == "4" && ds.Value.ToString() == "4" ||
                                      dr.Value.ToString() == "3" && ds.Value.ToString() == "3") && GetMessageResult(dr.Key.ToString(), ds.Value.ToString()).Equals("Tarefa em Execução"))
                            {
                                alterado = true;
                            }
                        }
                    }
                }
            }

            // _forceUpdateGrid is a one-shot request. It makes the method return true and is
            // reset, but only after the scheduler has already been polled above.
            if (_forceUpdateGrid)
            {
                _forceUpdateGrid = false;
                return true;
            }

            return alterado;
        }

        private string GetMessageResult(string taskid, string status)
        {
            // Turns a scheduler status code string into display text. Codes 3 and 4 return the
            // server's log summary for the task, and any unknown code reads the same as "0".
            switch (status)
            {
                case "0":
                    return "Tarefa Agendada";
                case "1":
                    return "Tarefa Pendente";
                case "2":
                    return "Tarefa em Execução";
                case "3":
                    return GetLogResumo(taskid, status);
                case "4":
                    return GetLogResumo(taskid, status);
                case "5":
                    return "Tarefa Removida";
                case "6":
                    return "Tarefa sendo suspensa";
                case "7":
                    return "Aguardando Suspensão";
                case "8":
                    return "Aguardando Execução";
                case "9":
                    return "Suspensa";
                case "10":
                    return "Aguardando Processamento";
                default:
                    return "Tarefa Agendada";
            }
        }

        private string GetLogResumo(string taskid, string status)
        {
            string resumolog = server.GetLogResumo(taskid);
            // For status 4, an empty summary becomes "Finalizada Com Erro". For status 3, an empty
            // or null summary is returned unchanged.
            if (string.IsNullOrEmpty(resumolog) && status.Equals("4"))
                return "Finalizada Com Erro";
            else
                return resumolog;
        }
        #endregion
    }
}
