using System.Collections.Generic;
using System.Windows.Forms;
using Zallavel.Software.Framework.BaseClasses;
using Zallavel.Software.Framework.BaseInterfaces;
using Zallavel.Software.Framework.Windows.Forms.Components;

namespace Zallavel.Software.Framework.Windows.Forms.BaseInterfaces
{
    /// <summary>
    /// Serviços do framework oferecidos às transações: mensagens, servidor de aplicação, sessão, agendador.
    /// </summary>
    public interface IWindowsProcTools : ICustomProcTools
    {
        DialogResult ShowMessage(string message, MessageType type);

        T DoCheckApplicationServer<T>(BusinessObjectClientInfo info);

        string UserId { get; }

        IZallavelDesktop ZallavelDesktop { get; }

        IAuthenticationInfo AuthenticationInfo { get; }

        object AuthenticationResult { get; }

        int ServerPort { get; }

        ApplicationParams ApplicationParams { get; }

        IScheduler Scheduler { get; }

        object GetCustomerList();

        void SaveJobParams(string taskId, JobParams jobParams);

        void Trace(ApplicationParams appParams, Utils.TraceLevels level, string action, string message, string detail);

        object CreateTransactionByGuid(string guid, object param);

        void ShowTransaction(Form transaction);
    }

    /// <summary>
    /// Tipo de desktop em que a aplicação roda.
    /// </summary>
    public enum ZallavelDesktopType
    {
        ZallavelStandardDesktop,
        Desktop,
        WindowsSAASRichClient,
        HTML5
    }

    public interface IZallavelDesktop
    {
        ZallavelDesktopType DesktopType { get; }
    }

    public interface IAuthenticationInfo
    {
        string FrameworkHost { get; }

        string ClientAddress { get; }
    }

    /// <summary>
    /// Agendador de tarefas do framework. GetTaskStatus devolve "SCD_TASKSTATUS" ("0".."10") e os demais dados da tarefa.
    /// </summary>
    public interface IScheduler
    {
        void AddTaskToScheduler(SchedulerJob job);

        SchedulerJob GetTask(string taskId);

        SchedulerJob GetTaskById(string taskId);

        Dictionary<string, object> GetTaskStatus(string taskId);

        void SuspendTask(string taskId);

        void RestartTask(string taskId);

        void RemoveTask(string taskId);
    }

    public enum DesktopFormShowMode
    {
        Normal,
        Modal
    }

    /// <summary>
    /// Transação aberta no desktop do framework.
    /// </summary>
    public interface IDesktopForm
    {
        DesktopFormShowMode GetShowFormMode();
    }
}

namespace Zallavel.Software.Framework.Windows.Forms.BaseInterfaces
{
    /// <summary>
    /// Guarda os parâmetros de execução de uma tarefa junto ao agendador.
    /// </summary>
    public interface IJobParamsStorage
    {
        void SaveJobParams(string taskId, JobParams jobParams);
    }
}
