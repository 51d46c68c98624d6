// Stand-in for the framework scheduler server (not rebuilt): keeps this server's tasks and their status in the
// ETL control database; it does not run the extractions nor write their log (the extraction engine is not part of this code).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Zallavel.Software.Framework.BaseClasses;
using Zallavel.Software.Framework.Windows.Forms.BaseInterfaces;

namespace Zallavel.Software.ETL.EXT.Servers.Scheduler
{
    /// <summary>
    /// Agendador deste servidor: as tarefas de PWF_SCHEDULER cujo dono (SCD_TASKOWNER) é esta máquina:porta (appSettings
    /// ServerPort, padrão 0), com o status 0..10 em SCD_TASKSTATUS; parâmetros de execução em PWF_SCHEDULER_PARAMS.
    /// Sem o motor de extração, a tarefa fica no status que a sua execução (ETL_PAINEL_PROCESSO) recebeu.
    /// </summary>
    public class SchedulerService : IScheduler, IJobParamsStorage
    {
        const int Agendada = 0;
        const int SendoSuspensa = 6;
        const int AguardandoExecucao = 8;

        static readonly string Servidor = (Environment.MachineName + ":" + (ConfigurationManager.AppSettings["ServerPort"] ?? "0")).ToUpper();

        public void AddTaskToScheduler(SchedulerJob job)
        {
            job.Scd_Id = Guid.NewGuid().ToString().ToUpper();
            ControlDatabase.Execute(@"INSERT INTO PWF_SCHEDULER (SCD_ID, SCD_TASKID, SCD_TASKNAME, SCD_TASKDESC, USR_ID, SCD_SYSTEMNAME, SCD_BUSINESSOBJECT,
                    SCD_USERINFO, SCD_TASKOWNER, SCD_SCHEDULETYPE, SCD_SCHEDULEDATE, SCD_SCHEDULETIME, SCD_SCHEDULE, SCD_TASKSTATUS, TRA_ID, SCD_SAVEDEFAULTLOGINFO)
                VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12,
                    COALESCE((SELECT EPP_STATUS FROM ETL_PAINEL_PROCESSO WHERE TASK_ID = @p1), @p13), @p14, @p15)",
                job.Scd_Id, job.Scd_TaskId, job.Scd_TaskName, job.Scd_TaskDesc, job.Usr_Id, job.Scd_SystemName, job.Scd_BusinessObject,
                job.Scd_UserInfo, job.Scd_TaskOwner, (int)job.Scd_ScheduleType, job.Scd_ScheduleDate, job.Scd_ScheduleTime, (int)job.Scd_Schedule,
                job.Scd_Schedule == SchedulerJob.Schedule.RunImmediatelly ? AguardandoExecucao : Agendada, job.Tra_Id, job.SaveDefaultLogInfo);
        }

        public SchedulerJob GetTask(string taskId)
        {
            return ReadTask(taskId, Servidor);
        }

        public SchedulerJob GetTaskById(string taskId)
        {
            return ReadTask(taskId, Servidor);
        }

        /// <summary>
        /// Dados da tarefa; "SCD_TASKSTATUS" traz o status ("0".."10"). Vazio se a tarefa não existe.
        /// </summary>
        public Dictionary<string, object> GetTaskStatus(string taskId)
        {
            Dictionary<string, object> status = new Dictionary<string, object>();
            DataTable task = SelectTask(taskId, Servidor);
            if (task.Rows.Count > 0)
            {
                foreach (DataColumn column in task.Columns)
                    status.Add(column.ColumnName, task.Rows[0][column]);
                status["SCD_TASKSTATUS"] = Convert.ToString(task.Rows[0]["SCD_TASKSTATUS"]);
            }
            return status;
        }

        /// <summary>
        /// A tarefa fica "sendo suspensa" até que o motor de extração a pare.
        /// </summary>
        public void SuspendTask(string taskId)
        {
            SetStatus(taskId, SendoSuspensa);
        }

        public void RestartTask(string taskId)
        {
            SetStatus(taskId, Agendada);
        }

        public void RemoveTask(string taskId)
        {
            ControlDatabase.Execute("DELETE FROM PWF_SCHEDULER WHERE SCD_TASKID = @p0", taskId);
            ControlDatabase.Execute("DELETE FROM PWF_SCHEDULER_PARAMS WHERE SCD_TASKID = @p0", taskId);
        }

        public void SaveJobParams(string taskId, JobParams jobParams)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, jobParams);
                ControlDatabase.Execute("INSERT OR REPLACE INTO PWF_SCHEDULER_PARAMS (SCD_TASKID, SCD_JOBPARAMS) VALUES (@p0, @p1)", taskId, stream.ToArray());
            }
        }

        static void SetStatus(string taskId, int status)
        {
            ControlDatabase.Execute("UPDATE PWF_SCHEDULER SET SCD_TASKSTATUS = @p0 WHERE SCD_TASKID = @p1", status, taskId);
        }

        static DataTable SelectTask(string taskId, string owner)
        {
            ParameterList filters = new ParameterList();
            filters.AddParameter("SCD_TASKID", Operator.Equal, taskId, Condition.AND);
            if (owner != null)
                filters.AddParameter("SCD_TASKOWNER", Operator.Equal, owner, Condition.AND);
            return ControlDatabase.Select("PWF_SCHEDULER", "SELECT * FROM PWF_SCHEDULER", filters);
        }

        /// <summary>
        /// A tarefa gravada, de qualquer servidor ou só do informado (null se não existe).
        /// </summary>
        public static SchedulerJob ReadTask(string taskId, string owner = null)
        {
            DataTable task = SelectTask(taskId, owner);
            if (task.Rows.Count == 0)
                return null;
            DataRow row = task.Rows[0];
            int status = Convert.ToInt32(row["SCD_TASKSTATUS"]);
            return new SchedulerJob
            {
                Scd_Id = row["SCD_ID"].ToString(),
                Scd_TaskId = row["SCD_TASKID"].ToString(),
                Scd_TaskName = row["SCD_TASKNAME"].ToString(),
                Scd_TaskDesc = row["SCD_TASKDESC"].ToString(),
                Usr_Id = row["USR_ID"].ToString(),
                Scd_SystemName = row["SCD_SYSTEMNAME"].ToString(),
                Scd_BusinessObject = row["SCD_BUSINESSOBJECT"].ToString(),
                Scd_UserInfo = row["SCD_USERINFO"].ToString(),
                Scd_TaskOwner = row["SCD_TASKOWNER"].ToString(),
                Scd_ScheduleType = (SchedulerJob.ScheduleType)Convert.ToInt32(row["SCD_SCHEDULETYPE"]),
                Scd_ScheduleDate = Convert.ToDateTime(row["SCD_SCHEDULEDATE"]),
                Scd_ScheduleTime = Convert.ToDateTime(row["SCD_SCHEDULETIME"]),
                Scd_Schedule = (SchedulerJob.Schedule)Convert.ToInt32(row["SCD_SCHEDULE"]),
                Scd_TaskStatus = status == 2 ? SchedulerJob.ScheduleStatus.ExecutionStarted
                    : status == 4 ? SchedulerJob.ScheduleStatus.Failed : SchedulerJob.ScheduleStatus.Waiting,
                Tra_Id = row["TRA_ID"].ToString(),
                SaveDefaultLogInfo = Convert.ToBoolean(row["SCD_SAVEDEFAULTLOGINFO"])
            };
        }
    }
}
