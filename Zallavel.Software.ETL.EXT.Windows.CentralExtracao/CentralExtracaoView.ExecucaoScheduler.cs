/*
 * Builds and submits extraction jobs to the scheduler, and handles the suspend, reprocess and
 * panel-animation actions of the extraction screen. DefineParametrosExtracao fills the shared
 * jparams collection from the first row of _dtSisRemParams and from the filter controls.
 * SubmeterExecucaoScheduler then saves those parameters under the task id and queues a
 * SchedulerJob, so the parameters must be defined first. The suspend and reprocess handlers work
 * on the task in _log, set _procesTask while they run, and refresh the grid at the end.
 */
#region

using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Zallavel.Software.ETL.EXT.Common.CentralExtracao;
using Zallavel.Software.ETL.EXT.Common.CentralExtracao.Agendamento;
using Zallavel.Software.ETL.EXT.Common.CentralExtracao.Agendamento.Extracao;
using Zallavel.Software.ETL.EXT.Common.Extracao;
using Zallavel.Software.ETL.EXT.Common.SistemaRemotoParams;
using Zallavel.Software.ETL.EXT.Windows.CentralExtracao.UserControl;
using Zallavel.Software.Framework.BaseClasses;
using Zallavel.Software.Framework.BaseClasses.ArtAcessLayer;
using Zallavel.Software.Framework.Windows.Classes.Components;
using Zallavel.Software.Framework.Windows.Forms.BaseForms;
using Zallavel.Software.Framework.Windows.Forms.Components;
#endregion

namespace Zallavel.Software.ETL.EXT.Windows.CentralExtracao
{
    public partial class CentralExtracaoView : PanelTransaction, Framework.Windows.Forms.BaseInterfaces.IDesktopForm
    {
        #region Métodos

        #region Parâmetros de execução
        /// <summary>
        /// Turns the screen's date, time and execution-type choices into a SchedulerJob and queues
        /// it. It also stores the job parameters under TaskId. The jparams used here are the ones
        /// DefineParametrosExtracao built, so that method must run first for the same task.
        /// </summary>
        private void SubmeterExecucaoScheduler(string TaskId, string taskOwner, string nomeExtracao)
        {
            AtualizaGrid(true);
            // The date comes from one picker and the time of day from another. For example, a date
            // of the 10th and a time of 14:30 give the 10th at 14:30.
            var scheduleDateTime = dtpScheduleDate.Value.Date.Add(dtpScheduleTime.Value.TimeOfDay);

            // Copies the global application parameters into a new collection, so the keys added
            // below go only into this job's serialized user info.
            var appParams = new ApplicationParams();
            foreach (DictionaryEntry de in WindowsProcTools.ApplicationParams)
                appParams.Add(de.Key, de.Value);

            // Both extra entries are added only when the business list key is missing. If the
            // global parameters already carry it, AuthenticationResult is not added here either.
            if (!appParams.ContainsKey("PWFAPPLICATIONBUSINESSLIST"))
            {
                if (!appParams.ContainsKey("PWFAPPLICATIONBUSINESSLIST"))
                    appParams.Add("PWFAPPLICATIONBUSINESSLIST", WindowsProcTools.GetCustomerList());

                if (!appParams.ContainsKey("AuthenticationResult"))
                    appParams.Add("AuthenticationResult", WindowsProcTools.AuthenticationResult);
            }

            // The serialized copy travels with the job as Scd_UserInfo.
            var serializedParams = appParams.GetSerializedParams();

            // Schedule type is the combo's SelectedIndex cast directly to the enum, so the combo
            // item order must match the enum order.
            var schedulerJob = new SchedulerJob
            {
                Scd_TaskName = @"Execução de extração",
                Scd_TaskDesc = string.Format(@"Execução da Extração: {0}", nomeExtracao),
                Usr_Id = WindowsProcTools.UserId,
                Scd_SystemName = "Zallavel.Software.ETL.EXT.Servers.Extracao.ExtracaoServerJob",
                Scd_BusinessObject = "Zallavel.Software.ETL.EXT.Servers.Extracao.ExtracaoObject.soap",
                Scd_UserInfo = serializedParams,
                Scd_TaskOwner = taskOwner,
                Scd_ScheduleType = (SchedulerJob.ScheduleType)cbExecutionType.SelectedIndex,
                Scd_ScheduleDate = cbExecutionType.SelectedIndex != 5
                    ? scheduleDateTime
                    : dtpScheduleDate.Value.Date.Add(dtpScheduleTimeInterval.Value.TimeOfDay),
                Scd_ScheduleTime = cbExecutionType.SelectedIndex != 5
                    ? scheduleDateTime
                    : dtpScheduleDate.Value.Date.Add(dtpScheduleTimeInterval.Value.TimeOfDay),
                Scd_Schedule = GetTypeSchedule(cbExecutionType.SelectedIndex, scheduleDateTime),
                Scd_TaskId = TaskId,
                Tra_Id = @"{554d222c-7484-4a40-b2f4-d329a4780795}",
                CalendarVisible = false
            };

            // Jobs that run immediately keep the default log info, and scheduled jobs turn it off.
            // For example, index 0 with a time already past gives RunImmediatelly, so saveInfo
            // stays true.
            var saveInfo = true;
            if (schedulerJob.Scd_Schedule == SchedulerJob.Schedule.Schedulled) saveInfo = false;

            schedulerJob.SaveDefaultLogInfo = saveInfo;
            schedulerJob.ContinueOnServerRestart = false;

            //Salvo os parametros de execução
            WindowsProcTools.SaveJobParams(TaskId, jparams);

            // The job is added only after its parameters are saved under the same TaskId.
            WindowsProcTools.Scheduler.AddTaskToScheduler(schedulerJob);
            // Flags the grid for a forced refresh, since the new task should appear in the list.
            _forceUpdateGrid = true;
        }

        /// <summary>
        /// A job runs immediately only when the combo index is 0 and the chosen moment is not in
        /// the future. For example, index 0 at 10:00 checked at 10:05 runs immediately. Index 0 at
        /// 11:00 checked at 10:05, or any other index, gives Schedulled.
        /// </summary>
        private SchedulerJob.Schedule GetTypeSchedule(int executionType, DateTime scheduleDateTime)
        {
            return executionType == 0 && scheduleDateTime <= DateTime.Now
                ? SchedulerJob.Schedule.RunImmediatelly
                : SchedulerJob.Schedule.Schedulled;
        }

        // atualiza parametros de execução na tarefa 
        private void DefineParametrosExtracao(string taskId)
        {
            // Starts a fresh collection, so parameters from an earlier task never carry over. Each
            // CreateJobParam below takes the next Index, so the order of these calls sets the
            // parameter indexes.
            jparams = new JobParams();
            var dt = _dtSisRemParams;
            if (dt.Rows.Count > 0)
            {
                // Only the first row of the remote-system parameter table is used. ESP_PARAMS
                // holds a serialized ETLParams object.
                var espParams = (byte[])dt.Rows[0]["ESP_PARAMS"];
                var etlParams = (ETLParams)Framework.BaseClasses.Utils.DeSerializeObject(espParams);

                // Carrega arquivo XML contendo a extração
                XmlDocument dom = new XmlDocument();
                // LoadXml throws on malformed XML, so a bad extraction definition stops the method
                // before any parameter is added. The same text is then sent to the job as UTF-8
                // bytes.
                dom.LoadXml((string)dt.Rows[0]["ETM_XML"]);
                byte[] sBytes = System.Text.Encoding.UTF8.GetBytes(dt.Rows[0]["ETM_XML"].ToString());
                string fileName = (string)dt.Rows[0]["ETM_CODIGO"];

                // TaskId is the first parameter created, so it gets Index 0.
                CreateJobParam(@"TaskId", taskId, "TaskId");
                CreateJobParam(@"IdExtraction", (string)dt.Rows[0]["ETM_ID"], @"Id da Extração");
                CreateJobParam(@"IdSisRemParam", _idSisRemParam, @"ESP_ID");
                CreateJobParam(@"UpdateExistingRecords", pwCheckAtualizaRegistro.Checked, @"Atualizar registros");
                CreateJobParam(@"ContinueOnError", chkContinuarAposErro.Checked, @"Continuar após erro");
                // ProcessaInterfaces is added only when checked, so the job sees it as either
                // absent or true.
                if (pwCheckProcessaInterface.Checked)
                    CreateJobParam(@"ProcessaInterfaces", pwCheckProcessaInterface.Checked, @"Processa Interface no Final do Processo");
                // INT_ID may be DBNull, and a direct string cast on it would throw, so the
                // interface id is added only when present.
                if (!dt.Rows[0].IsNull("INT_ID"))
                    CreateJobParam(@"IntId", (string)dt.Rows[0]["INT_ID"], @"Id da Interface");
                CreateJobParam(@"XMLFileName", fileName, @"Nome do arquivo com a estrutura da extração");
                CreateJobParam(@"XMLFile", sBytes, @"Arquivo com a estrutura da extração");
                CreateJobParam(@"LogLevel", etlParams.LogLevel, @"Nível de log");
                CreateJobParam(@"Debug SAP", etlParams.Debug, @"Debug SAP");
                CreateJobParam(@"InsertNull", etlParams.InsertNull, @"Inserir Null quando campo vazio");
                CreateJobParam(@"OracleBatchSize", _oracleBatchSize, @"Tamanho do Batch para Oracle");
                CreateJobParam(@"ErrorCountLimit", _errorLimit, @"Quantidade limite de erros");

                // The optional parallel RFC settings are passed only when set. An empty string or
                // a null thread count leaves the parameter out.
                if (!string.IsNullOrEmpty(etlParams.RfcParalelAux))
                    CreateJobParam(@"RfcParalelAux", etlParams.RfcParalelAux, @"RFC/SAP Paralel");
                if (etlParams.RfcParalelNumThreads.HasValue)
                    CreateJobParam(@"RfcParalelNumThreads", etlParams.RfcParalelNumThreads, @"Número máximo de threads para chamadas RFC/SAP Paralel");

                // For rows whose ETC_ID equals this fixed identifier, multithreading is forced off
                // with a single thread, whatever ETLParams says.
                if (dt.Rows[0]["ETC_ID"].ToString().Equals("731B9B2A87584BB7B2670D4D98E41784"))
                {
                    CreateJobParam(@"MultipleThreads", false, @"Utilizar múltiplas threads");
                    CreateJobParam(@"MaxSimultaneousThreads", 1, @"Número máximo de threads simultâneas");
                }
                else
                {
                    CreateJobParam(@"MultipleThreads", etlParams.MultipleThreads, @"Utilizar múltiplas threads");
                    CreateJobParam(@"MaxSimultaneousThreads", etlParams.NumThreads, @"Número máximo de threads simultâneas");
                }

                // For this fixed mapping id, filters come from the stored ETLParams and the filter
                // control, and only for a DataBase connection. Any other mapping takes its filters
                // from the runtime filter grid.
                if (_idMapeamento == "{3cd76644-bf09-4cc0-a2cc-d25a7fc0917f}")
                {
                    //Se os filtros de origem tiver algum valor adiciona no Job
                    if (etlParams.DatabaseFiltersSource != null && etlParams.DatabaseFiltersSource.Count > 0 && _conexao.Equals(@"DataBase"))
                    {
                        // UpdateFilters rebuilds the filter from the filter control. The stored
                        // filters only decide how many entries it gets.
                        ETLFilters etl = UpdateFilters(etlParams.DatabaseFiltersSource);
                        CreateJobParam(@"DatabaseFiltersSource", etl, @"Filtros Origem para banco de dados");
                    }


                    //Se os filtros de destino tiver algum valor adiciona no Job
                    if (etlParams.DatabaseFiltersTarget != null && etlParams.DatabaseFiltersTarget.Count > 0 && _conexao.Equals(@"DataBase"))
                    {
                        ETLFilters etl = UpdateFilters(etlParams.DatabaseFiltersTarget);
                        CreateJobParam(@"DatabaseFiltersTarget", etl, @"Filtros Destino para banco de dados");
                    }
                }
                else
                {
                    //Se os filtros tiver algum valor adiciona no Job
                    if (ucFiltersGrid._possuiFiltros)
                    {
                        //Utiliza filtros passados pelo agendamento
                        ETLFilters FiltersSource, FiltersTarget;
                        // The out parameters carry the results. The return value is not used here.
                        UpdateFiltersRunTime(out FiltersSource, out FiltersTarget);

                        // Empty groups are skipped, so the job gets a filter parameter only for a
                        // side that has at least one row.
                        if (FiltersSource != null && FiltersSource.Count > 0)
                        {
                            CreateJobParam(@"DatabaseFiltersSource", FiltersSource, @"Filtros Origem");
                        }
                        if (FiltersTarget != null && FiltersTarget.Count > 0)
                        {
                            CreateJobParam(@"DatabaseFiltersTarget", FiltersTarget, @"Filtros Destino");
                        }
                    }
                }

                //Se os parâmetros adicionais existir algum valor adiciona no Job

                if (etlParams.TableParameters != null && etlParams.TableParameters.Count > 0)
                    CreateJobParam(@"TableParameters", etlParams.TableParameters, @"Parâmetros adicionais");

                // PridenorConnector and EncodingFile are always added, whatever their values.
                CreateJobParam(@"PridenorConnector", etlParams.PridenorConnector, @"Pridenor Connector");

                CreateJobParam(@"EncodingFile", etlParams.EncodingFile, @"Verificar codificação dos arquivos");

                // JobParameters is a list of groups of named values. Names not matched below are
                // ignored.
                foreach (var conexoes in etlParams.JobParameters)
                {
                    foreach (var conexao in conexoes)
                    {
                        if (conexao.Name == @"ConnectionSource")
                        {
                            CreateJobParam(@"ConnectionSource", conexao.Value, @"Conexão de Origem");
                        }
                        else if (conexao.Name == @"ConnectionDest")
                        {
                            CreateJobParam(@"ConnectionDest", conexao.Value, @"Conexão de Destino");
                        }
                        else if (conexao.Name == @"DirectorySource" || conexao.Name == @"DirectoryDest")
                        {
                            // Either directory name writes the same value under both DirectoryDest
                            // and DirectorySource. The RFC and WebService pairs below follow the
                            // same pattern.
                            CreateJobParam(@"DirectoryDest", conexao.Value, @"Diretório de Origem");
                            CreateJobParam(@"DirectorySource", conexao.Value, @"Diretório de Destino");
                        }
                        else if (conexao.Name == "RFCConnectionString" || conexao.Name == "RFCConnectionTargetString")
                        {
                            CreateJobParam(@"RFCConnectionString", conexao.Value, @"Conexão SAP/RFC (Origem)");
                            CreateJobParam(@"RFCConnectionTargetString", conexao.Value, @"Conexão SAP/RFC (Destino)");
                        }
                        else if (conexao.Name == "WSSourceConnectorData" || conexao.Name == "WSTargetConnectorData")
                        {
                            CreateJobParam(@"WSSourceConnectorData", conexao.Value, @"Conexão WebService (Origem)");
                            CreateJobParam(@"WSTargetConnectorData", conexao.Value, @"Conexão WebService (Destino)");
                        }
                    }
                }
                //ETL Debug
                CreateJobParam(@"ETL Debug", false, @"ETL Debug");

            }
            else
            {
                // An empty parameter table stops the submission, and jparams stays the freshly
                // created empty collection.
                throw new ApplicationException("Não foram localizados parâmetros para a extração na tabela de Parâmetros.");
            }
        }

        /// <summary>
        /// Converts the filter control's criteria into a tree of nodes and then into a parameter
        /// list. That list is stored once per entry of the given filters. The given filters add
        /// nothing but their count. If SetValidNodes rejects the tree, an empty ETLFilters is
        /// returned.
        /// </summary>
        private ETLFilters UpdateFilters(ETLFilters eTLFilters)
        {
            Node node = (Node)CriteriaToTreeProcessor.GetTree(new FilterControlNodesFactory(ucFilters.ftcFilter.FilterTreeNodeModel), ucFilters.ftcFilter.FilterCriteria, null);
            ETLFilters etlDataBaseFilter = new ETLFilters();
            if (SetValidNodes(node))
            {
                ParameterList _filtroAdicional = GetFilterControlParameterList(node);
                // Outer parentheses are removed only when the list has more than one item and
                // starts with ParenthesesLeft and ends with ParenthesesRight. For example, ( A AND
                // B ) becomes A AND B.
                if (_filtroAdicional.Count > 1 && _filtroAdicional[0].Operation.ToString().Equals(@"ParenthesesLeft") && _filtroAdicional[_filtroAdicional.Count - 1].Operation.ToString().Equals(@"ParenthesesRight"))
                {
                    _filtroAdicional.RemoveAt(0);
                    _filtroAdicional.RemoveAt(_filtroAdicional.Count - 1);
                }

                // Parenthesis items get a fixed name and a literal "(" or ")" value. The operation
                // alone does not carry the bracket text.
                foreach (ParameterInfo filtro in _filtroAdicional)
                {
                    if (filtro.Operation.ToString().Equals(@"ParenthesesLeft"))
                    {
                        filtro.Name = @"ParenthesesLeft";
                        filtro.Value = "(";

                    }
                    if (filtro.Operation.ToString().Equals(@"ParenthesesRight"))
                    {
                        filtro.Name = @"ParenthesesRight";
                        filtro.Value = ")";
                    }
                }

                // Keys run from 1 to the number of given values. Each key points to the same list
                // object, so with two values, keys 1 and 2 hold identical filters.
                for (int i = 1; i <= eTLFilters.Values.Count; i++) {
                    ParameterInfo teste;
                    teste = _filtroAdicional.FindParameter(null);
                    etlDataBaseFilter.Add(i, _filtroAdicional);
                }
            }
            return etlDataBaseFilter;
        }

        /// <summary>
        /// Reads each filter-grid row by column position: 0 table id, 1 table, 2 field, 3 operator,
        /// 4 value, 5 logical operator, 6 side. Rows are grouped by integer table id into the
        /// source or target collection.
        /// </summary>
        private ETLFilters UpdateFiltersRunTime(out ETLFilters FiltersSource, out ETLFilters FiltersTarget)
        {
            FiltersSource = new ETLFilters();
            FiltersTarget = new ETLFilters();
            
            for (int i = 0; i < ucFiltersGrid.grdFiltros.Rows.Count; i++)
            {
                // Value.ToString() throws on an empty cell here and in columns 1, 2, 5 and 6. Only
                // the operator and value columns handle null.
                string tableId = ucFiltersGrid.grdFiltros.Rows[i].Cells[0].Value.ToString();
                string tableName = ucFiltersGrid.grdFiltros.Rows[i].Cells[1].Value.ToString();
                string fieldName = ucFiltersGrid.grdFiltros.Rows[i].Cells[2].Value.ToString();
                // Convert.ToString turns a null operator cell into an empty string, which
                // GetOperator maps to Equal.
                string operador = Convert.ToString(ucFiltersGrid.grdFiltros.Rows[i].Cells[3].Value);
                string filtro = string.Empty;
                if (ucFiltersGrid.grdFiltros.Rows[i].Cells[4].Value != null) {
                    filtro = ucFiltersGrid.grdFiltros.Rows[i].Cells[4].Value.ToString();
                    // All whitespace is removed from the value, including inside it. For example,
                    // "10, 20" becomes "10,20".
                    filtro = Regex.Replace(filtro, @"\s+", String.Empty);
                }
                string operadorLogico = ucFiltersGrid.grdFiltros.Rows[i].Cells[5].Value.ToString();

                // The parameter name is table and field joined by a dot, for example
                // CLIENTE.CODIGO.
                ParameterInfo parameterInfo = new ParameterInfo(string.Format(@"{0}.{1}", tableName, fieldName));
                parameterInfo.Operation = GetOperator(operador);
                parameterInfo.Value = filtro;
                parameterInfo.Condition = GetCondition(operadorLogico);

                // Only "Origem" and "Destino" are matched. A row with any other side value is
                // dropped. Convert.ToInt32 throws if the table id is not numeric.
                if (ucFiltersGrid.grdFiltros.Rows[i].Cells[6].Value.ToString().Equals("Origem"))
                {
                    if (!FiltersSource.ContainsKey(Convert.ToInt32(tableId)))
                    {
                        FiltersSource.Add(Convert.ToInt32(tableId), new ParameterList());
                    }
                    // Rows with the same table id are appended to one list, in grid order. For
                    // example, two source rows with id 3 both land in FiltersSource[3].
                    FiltersSource[Convert.ToInt32(tableId)].Add(parameterInfo);
                }
                else if(ucFiltersGrid.grdFiltros.Rows[i].Cells[6].Value.ToString().Equals("Destino"))
                {
                    if (!FiltersTarget.ContainsKey(Convert.ToInt32(tableId)))
                    {
                        FiltersTarget.Add(Convert.ToInt32(tableId), new ParameterList());
                    }
                    FiltersTarget[Convert.ToInt32(tableId)].Add(parameterInfo);
                }
               
            }
            return null;
        }


        //Retorna codigo da condição
        private Condition GetCondition(string operador)
        {
            // Matching is exact and case-sensitive. Unknown text, such as "e", falls back to
            // Condition.None like "Nenhuma".
            switch (operador)
            {
                case "E": return Condition.AND;
                case "OU": return Condition.OR;
                case "Nenhuma": return Condition.None;
            }
            return Condition.None;
        }

        //Retorna codigo do operador
        private Operator GetOperator(string operador)
        {
            // Matching is exact, so "like" or an empty string falls back to Equal.
            switch (operador)
            {
                case "=": return Operator.Equal;
                case "<>": return Operator.Different;
                case ">": return Operator.GreaterThan;
                case ">=": return Operator.GreaterThanEqual;
                case "<": return Operator.LessThan;
                case "<=": return Operator.LessThanEqual;
                case "IN": return Operator.In;
                case "LIKE": return Operator.Like;
                default: return Operator.Equal;
            }
        }

        /// <summary>
        /// Adds a parameter or updates an existing one by name. A new parameter's Index is the
        /// count before adding, so indexes follow creation order from 0. An existing parameter
        /// keeps its Index, and only its value and prompt change.
        /// </summary>
        private void CreateJobParam(string paramName, object paramValue, string paramText)
        {
            var param = jparams.FindParam(paramName);
            if (param == null)
            {
                var newJobParam = new JobParam();
                newJobParam.Name = paramName;
                newJobParam.Index = jparams.Count;
                newJobParam.Value = paramValue;
                newJobParam.PromptText = paramText;
                jparams.AddJobParam(newJobParam);
            }
            else
            {
                jparams.FindParam(paramName).Value = paramValue;
                jparams.FindParam(paramName).Name = paramName;
                jparams.FindParam(paramName).PromptText = paramText;
            }
        }

        private FrequenciaAgendamento GetFrequenciaAgendamento()
        {
            // Matches on the combo's displayed text, not its index. Any text not listed, including
            // an empty one, gives UmaUnicaVez.
            switch (cbExecutionType.Text)
            {
                case @"Uma única vez": return FrequenciaAgendamento.UmaUnicaVez;
                case @"Toda hora": return FrequenciaAgendamento.TodaHora;
                case @"Todo dia": return FrequenciaAgendamento.TodoDia;
                case @"Toda semana": return FrequenciaAgendamento.TodaSemana;
                case @"Todo mês": return FrequenciaAgendamento.TodaMes;
                default: return FrequenciaAgendamento.UmaUnicaVez;
            }
        }
        #endregion

        #region Executar
        private void btnProcessoSuspender_ItemClick(object sender, ItemClickEventArgs e)
        {
            // _procesTask marks that a task action is in progress until the end of the handler.
            _procesTask = true;
            Cursor = Cursors.WaitCursor;
            (sspBottom.Items[@"tssMessage"]).Text = @"Aguarde - Suspendendo tarefa...";
            sspBottom.Refresh();

            // Without a TaskId the handler does nothing but reset the cursor and status bar.
            if (!string.IsNullOrEmpty(_log.TaskId))
            {
                var taskStatus = WindowsProcTools.Scheduler.GetTaskStatus(_log.TaskId);
                // Only a task whose SCD_TASKSTATUS is "2" may be suspended. Any other status shows
                // its message and stops here.
                if (taskStatus != null && taskStatus.Count > 0 && taskStatus["SCD_TASKSTATUS"].ToString() != "2")
                {
                    var status = GetMessageResult(_log.TaskId, taskStatus["SCD_TASKSTATUS"].ToString());
                    pwMessageBox.Show(@"Esta Tarefa não pode ser Suspensa - Status Corrente:" + status, MessageType.Information);
                }
                else if (taskStatus == null || taskStatus.Count == 0)
                {
                    pwMessageBox.Show(
                        @"Esta Tarefa não pode ser Suspensa, pois não foi localizada na lista de Tarefas deste Servidor.",
                        MessageType.Information);
                }
                else if (pwMessageBox.Show("Confirma a suspensão do processamento?", MessageType.Question) == DialogResult.Yes)
                {
                    WindowsProcTools.Trace(WindowsProcTools.ApplicationParams, Framework.BaseClasses.Utils.TraceLevels.Minimal, "SUSPENDER", @"Status da tarefa: " + _log.Status.ToString(), "");
                    // After the suspend call, a one-second pause comes before the task is marked
                    // with status "6", then the grid refreshes.
                    WindowsProcTools.Scheduler.SuspendTask(_log.TaskId);
                    Thread.Sleep(1000);
                    AtualizaTarefa(_log.TaskId, "6", "Tarefa sendo suspensa");
                }
            }

            // The cleanup runs on every path, so the cursor and status text are always restored.
            AtualizaGrid(true);
            _procesTask = false;
            Cursor = Cursors.Default;
            (sspBottom.Items[@"tssMessage"]).Text = @" ";
            sspBottom.Refresh();
        }

        #endregion

        #region Layout
        /// <summary>
        /// Animates the splitter between a closed height of 33 and _openHeight on a background
        /// delegate. The animation always starts from 100, not from the current splitter position.
        /// _isOpening drops calls made while an animation runs, and the lambda clears it at the
        /// end.
        /// </summary>
        private void OpenClose(CollapseAction action)
        {
            if (_isOpening)
                return;

            _isOpening = true;

            Action func = () =>
            {
                var currHeight = 100;

                Action<int> del = SetPanelHeight;

                // The height steps by INCREMENT and is clamped at the target. With an INCREMENT of
                // 20, closing goes 80, 60, 40, 33.
                if (action == CollapseAction.Close)
                {
                    while (currHeight > 33)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        currHeight -= INCREMENT;
                        if (currHeight < 33) currHeight = 33;
                        // Each step is marshalled to the UI thread through Invoke, because this
                        // loop runs off it. SLEEP sets the pause between steps.
                        Invoke(del, currHeight);
                        Thread.Sleep(SLEEP);
                    }
                }
                else
                {
                    while (currHeight < _openHeight)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        currHeight += INCREMENT;
                        if (currHeight > _openHeight) currHeight = _openHeight;
                        Invoke(del, currHeight);
                        Thread.Sleep(SLEEP);
                    }
                }

                _isOpening = false;
            };
            func.BeginInvoke(null, null);
        }

        /// <summary>
        /// Changes the splitter from any thread. Off the UI thread, it re-invokes itself on the UI
        /// thread.
        /// </summary>
        private void SetPanelHeight(int height)
        {
            if (InvokeRequired)
                Invoke(new Action<int>(SetPanelHeight), height);
            else
                pwSplitContainer1.SplitterDistance = height;
        }
        #endregion

        #region Eventos

        /// <summary>
        /// Updates the explanation label so it matches the update-existing-records choice.
        /// </summary>
        private void pwCheckAtualizaRegistro_CheckedChanged(object sender, EventArgs e)
        {
            if (pwCheckAtualizaRegistro.Checked)
                lbeMensagem.Text = @"Os dados já existentes nas tabelas intermediárias serão atualizados.";
            else
                lbeMensagem.Text = @"Os dados não serão atualizados nas tabelas intermediárias.";
        }

        private void pwCheckProcessaInterface_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void btnProcessoReprocessar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The previous connector session for the task is finalized first, before any check,
            // even when no log record is found.
            iSrvETLObj.FinalizePreviousPridenorConnector(_log.TaskId, WindowsProcTools.SessionID);

            _procesTask = true;
            Cursor = Cursors.WaitCursor;
            (sspBottom.Items[@"tssMessage"]).Text = @"Aguarde - Reprocessando Tarefa...";
            sspBottom.Refresh();

            // The check uses _log.Id, while the scheduler calls below use _log.TaskId.
            if (!string.IsNullOrEmpty(_log.Id))
            {
                if (WindowsProcTools.Scheduler.GetTaskById(_log.TaskId) != null)
                {
                                try
                    {
                        // Any exception from restarting or rebuilding the log detail offers a new
                        // extraction instead. Accepting it deletes the task's logs before
                        // processing again.
                        WindowsProcTools.Scheduler.RestartTask(_log.TaskId);

                        //Procedimento cria logs completo para extração
                        server.AtualizaViewDetail(WindowsProcTools.SessionID, _log.TaskId, 0);
                        AtualizaTarefa(_log.TaskId, "0", "Tarefa Agendada");
                    }
                    catch (Exception) {
                        string erro = "Não foi possivel carregar os parametros da última execução. Deseja processar uma Nova Extração?";
                        if (pwMessageBox.Show(erro.ToString(), Framework.Windows.Forms.Components.MessageType.Question) == DialogResult.Yes)
                        {
                            InicializaComponentesProcessamento();
                            server.ExcluiTarefaLogs(_log.TaskId);
                            ProcessarImediato();
                        }                                
                    }
                }
                else
                {
                    // When the task is no longer in the scheduler, a new extraction can be
                    // started. This path does not delete the old logs.
                    string erro = "Esta Tarefa não pode ser Reprocessada, pois não foi localizada na lista de Tarefas deste Servidor. Deseja processar uma Nova Extração?";
                    if (pwMessageBox.Show(erro.ToString(), Framework.Windows.Forms.Components.MessageType.Question) == DialogResult.Yes)
                    {
                        InicializaComponentesProcessamento();
                        ProcessarImediato();
                    }
                }
            }
            else
                pwMessageBox.Show(@"Houve um erro ao localizar o registro para o Reprocessamento.", MessageType.Information);

            // These reset steps run after every branch, so the flag, grid, status text and cursor
            // are always restored.
            _procesTask = false;
            AtualizaGrid(true);
            (sspBottom.Items[@"tssMessage"]).Text = @"";
            sspBottom.Refresh();
            Cursor = Cursors.Default;
        }
        #endregion

        #endregion
    }
}
