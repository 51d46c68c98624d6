/*
 * Carries a scheduler task's identity, owner, frequency, planned date and time, run mode, status
 * and flags, plus a list of timestamped log lines from its executions. It has no behaviour beyond
 * making that list available from construction.
 */
using System;
using System.Collections.Generic;

namespace Zallavel.Software.Framework.BaseClasses
{
    /// <summary>
    /// Tarefa do agendador do framework.
    /// </summary>
    [Serializable]
    public class SchedulerJob
    {
        /// <summary>
        /// Frequência (índices 0..5 da tela de agendamento).
        /// </summary>
        public enum ScheduleType
        {
            None,
            Hourly,
            Daily,
            Weekly,
            Monthly,
            Interval
        }

        /// <summary>
        /// Waiting is member 0, so a new job starts in this status.
        /// </summary>
        public enum ScheduleStatus
        {
            Waiting,
            ExecutionStarted,
            Failed
        }

        public enum Schedule
        {
            RunImmediatelly,
            Schedulled
        }

        /// <summary>
        /// The list starts empty rather than null, so log lines can be added at once.
        /// </summary>
        public SchedulerJob()
        {
            ScheduledListInformation = new List<ScheduledJobInformation>();
        }

        public string Scd_Id { get; set; }
        public string Scd_TaskId { get; set; }
        public string Scd_TaskName { get; set; }
        public string Scd_TaskDesc { get; set; }
        public string Usr_Id { get; set; }
        public string Scd_SystemName { get; set; }
        public string Scd_BusinessObject { get; set; }
        public string Scd_UserInfo { get; set; }
        public string Scd_TaskOwner { get; set; }
        /// <summary>
        /// Defaults to None, the first member.
        /// </summary>
        public ScheduleType Scd_ScheduleType { get; set; }
        /// <summary>
        /// Date and time are two separate DateTime values, and each one carries both a date part
        /// and a time part.
        /// </summary>
        public DateTime Scd_ScheduleDate { get; set; }
        public DateTime Scd_ScheduleTime { get; set; }
        /// <summary>
        /// Defaults to RunImmediatelly, the first member, unless set.
        /// </summary>
        public Schedule Scd_Schedule { get; set; }
        public ScheduleStatus Scd_TaskStatus { get; set; }
        public string Tra_Id { get; set; }
        public bool CalendarVisible { get; set; }
        public bool SaveDefaultLogInfo { get; set; }
        public bool ContinueOnServerRestart { get; set; }
        public string Scd_LogInfo { get; set; }
        public List<ScheduledJobInformation> ScheduledListInformation { get; set; }
    }

    /// <summary>
    /// Uma linha do log de execução de uma tarefa.
    /// </summary>
    [Serializable]
    public class ScheduledJobInformation
    {
        public DateTime Date { get; set; }

        public string Message { get; set; }
    }
}
