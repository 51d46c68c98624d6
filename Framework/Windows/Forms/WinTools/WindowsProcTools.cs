/*
 * Provides the session services for one running application. The constructor builds the session
 * from the OS user, appSettings and a new id, installs a GenericPrincipal in ContextManager, and
 * publishes itself as Current, so transactions and pwMessageBox can find it. ShowMessage,
 * CreateTransactionByGuid and ShowTransaction serve the forms. Application servers and the
 * scheduler are built through CreateConfigured: an appSettings key names the type, and an instance
 * of it is created in this process. The scheduler is created on first use and kept; business
 * servers are created again on each call.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Security.Principal;
using System.Windows.Forms;
using Zallavel.Software.Framework.BaseClasses;
using Zallavel.Software.Framework.Windows.Classes.BaseClasses;
using Zallavel.Software.Framework.Windows.Forms.BaseInterfaces;
using Zallavel.Software.Framework.Windows.Forms.Components;

namespace Zallavel.Software.Framework.Windows.Forms.WinTools
{
    /// <summary>
    /// Serviços do framework para a sessão da aplicação. O usuário é o do sistema operacional, com os papéis
    /// de appSettings "UserRoles"; os servidores de aplicação e o agendador são tipos configurados em appSettings
    /// (nome do BusinessServer, "Scheduler" → tipo que o atende), criados no próprio processo.
    /// </summary>
    public class WindowsProcTools : IWindowsProcTools
    {
        /// <summary>
        /// Created lazily by the Scheduler getter and kept for the rest of this instance's life.
        /// </summary>
        IScheduler _scheduler;

        public WindowsProcTools()
        {
            // Upper-case GUID, also stored in ApplicationParams under "SESSIONID".
            SessionID = Guid.NewGuid().ToString().ToUpper();
            UserId = Environment.UserName;
            // A missing UserRoles key gives no roles; entries are split on commas, trimmed, and
            // empty ones dropped, so "Admin, Ops,," yields Admin and Ops.
            string roles = ConfigurationManager.AppSettings["UserRoles"] ?? string.Empty;
            // Replaces the context principal; AuthenticationResult reads the name back from it.
            ContextManager.Principal = new GenericPrincipal(new GenericIdentity(UserId),
                roles.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(r => r.Trim()).ToArray());
            ZallavelDesktop = new ZallavelDesktopInfo { DesktopType = ZallavelDesktopType.ZallavelStandardDesktop };
            // A missing ServerPort counts as 0; a non-numeric value makes Convert.ToInt32 throw
            // FormatException.
            ServerPort = Convert.ToInt32(ConfigurationManager.AppSettings["ServerPort"] ?? "0");
            // o framework roda na própria estação: o host do framework é o endereço do cliente com a porta do servidor
            AuthenticationInfo = new AuthenticationInfo { FrameworkHost = Environment.MachineName + ":" + ServerPort, ClientAddress = Environment.MachineName };
            ApplicationParams = new ApplicationParams();
            ApplicationParams.Add("SESSIONID", SessionID);
            // Trace reads "USR_ID" back from the ApplicationParams it is given.
            ApplicationParams.Add("USR_ID", UserId);
            // The most recently constructed instance becomes Current; StandardTransaction and
            // pwMessageBox pick it up from here.
            Current = this;
        }

        /// <summary>
        /// Serviços da sessão em curso, usados pelas transações criadas depois dela.
        /// </summary>
        public static IWindowsProcTools Current { get; set; }

        #region Sessão

        public string SessionID { get; private set; }

        public string UserId { get; private set; }

        public IZallavelDesktop ZallavelDesktop { get; private set; }

        public IAuthenticationInfo AuthenticationInfo { get; private set; }

        public object AuthenticationResult
        {
            get { return ContextManager.Principal.Identity.Name; }
        }

        public int ServerPort { get; private set; }

        public ApplicationParams ApplicationParams { get; private set; }

        public object GetCustomerList()
        {
            // Returns a List<string>; empty entries are dropped, but unlike roles the names are
            // not trimmed.
            return (ConfigurationManager.AppSettings["CustomerList"] ?? string.Empty)
                .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        public void Trace(ApplicationParams appParams, Utils.TraceLevels level, string action, string message, string detail)
        {
            // The user logged comes from the ApplicationParams passed in, not from this instance's
            // own.
            System.Diagnostics.Trace.WriteLine(string.Format("{0:yyyy-MM-dd HH:mm:ss} [{1}] {2} {3}: {4} {5}",
                DateTime.Now, level, appParams["USR_ID"], action, message, detail));
        }

        #endregion

        #region Mensagens e transações

        public virtual DialogResult ShowMessage(string message, MessageType type)
        {
            // YesNo and Question return Yes or No; Information, OK, Sucess and any other kind show
            // an information box with OK.
            switch (type)
            {
                case MessageType.YesNo:
                case MessageType.Question:
                    return MessageBox.Show(message, "Zallavel", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                case MessageType.Error:
                case MessageType.Stop:
                    return MessageBox.Show(message, "Zallavel", MessageBoxButtons.OK, MessageBoxIcon.Error);
                case MessageType.Warning:
                    return MessageBox.Show(message, "Zallavel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                default:
                    return MessageBox.Show(message, "Zallavel", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Cria a transação marcada com [ZallavelTransaction(guid)] nos assemblies carregados.
        /// </summary>
        public object CreateTransactionByGuid(string guid, object param)
        {
            // Scans every type of every loaded assembly and takes the first one whose attribute
            // GUID matches, ignoring case.
            Type type = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes())
                .FirstOrDefault(t => t.GetCustomAttributes(typeof(ZallavelTransactionAttribute), false)
                    .Cast<ZallavelTransactionAttribute>().Any(a => string.Equals(a.TransactionGuid, guid, StringComparison.OrdinalIgnoreCase)));
            if (type == null)
                throw new InvalidOperationException(string.Format("Transação '{0}' não encontrada", guid));
            // The type needs a public parameterless constructor.
            return Activator.CreateInstance(type);
        }

        public void ShowTransaction(Form transaction)
        {
            // Shows the form modally, so the call blocks until the form closes.
            transaction.ShowDialog();
        }

        #endregion

        #region Servidores

        public T DoCheckApplicationServer<T>(BusinessObjectClientInfo info)
        {
            // BusinessServer names an appSettings key whose value is the type; each call creates a
            // new instance and caches nothing.
            return (T)CreateConfigured(info.BusinessServer);
        }

        public IScheduler Scheduler
        {
            get
            {
                if (_scheduler == null)
                    _scheduler = (IScheduler)CreateConfigured("Scheduler");
                return _scheduler;
            }
        }

        public void SaveJobParams(string taskId, JobParams jobParams)
        {
            ((IJobParamsStorage)Scheduler).SaveJobParams(taskId, jobParams);
        }

        internal static object CreateConfigured(string name)
        {
            string typeName = ConfigurationManager.AppSettings[name];
            // A missing or empty key throws ConfigurationErrorsException naming the key.
            if (string.IsNullOrEmpty(typeName))
                throw new ConfigurationErrorsException(string.Format("Servidor de aplicação '{0}' não configurado (appSettings)", name));
            // A type name that isn't assembly-qualified is looked up only in the calling assembly
            // and mscorlib; throwOnError makes a missing type throw instead of returning null.
            return Activator.CreateInstance(Type.GetType(typeName, true));
        }

        #endregion
    }

    public class ZallavelDesktopInfo : IZallavelDesktop
    {
        public ZallavelDesktopType DesktopType { get; set; }
    }

    public class AuthenticationInfo : IAuthenticationInfo
    {
        public string FrameworkHost { get; set; }

        public string ClientAddress { get; set; }
    }
}
