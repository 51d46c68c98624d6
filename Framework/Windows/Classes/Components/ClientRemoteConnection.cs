using System.ComponentModel;
using System.Data;
using Zallavel.Software.Framework.BaseClasses;
using Zallavel.Software.Framework.BaseInterfaces;
using Zallavel.Software.Framework.Windows.Forms.WinTools;

namespace Zallavel.Software.Framework.Windows.Classes.Components
{
    /// <summary>
    /// Serviço de objetos de negócio do servidor de aplicação: lê e grava as linhas de um objeto de negócio.
    /// </summary>
    public interface IAppServer
    {
        DataSet Open(BusinessObjectClientInfo info);

        void ApplyChanges(BusinessObjectClientInfo info, DataSet changes, ref bool result, string sessionId);
    }

    /// <summary>
    /// Conexão de uma transação com um objeto de negócio do servidor de aplicação
    /// (appSettings "AppServer" → tipo que atende o serviço de objetos de negócio).
    /// </summary>
    public class ClientRemoteConnection : Component
    {
        IAppServer _appServer;

        public ClientRemoteConnection()
        {
            BusinessObjectClientInfo = new BusinessObjectClientInfo();
        }

        public ClientRemoteConnection(IContainer container)
            : this()
        {
            container.Add(this);
        }

        public IClassInfo ParentObject { get; set; }

        public BusinessObjectClientInfo BusinessObjectClientInfo { get; set; }

        public IAppServer AppServer
        {
            get
            {
                if (_appServer == null)
                    _appServer = (IAppServer)WindowsProcTools.CreateConfigured("AppServer");
                return _appServer;
            }
        }

        /// <summary>
        /// Linhas do objeto de negócio que atendem aos filtros de BusinessObjectClientInfo.ParameterList.
        /// </summary>
        public DataSet Open()
        {
            return AppServer.Open(BusinessObjectClientInfo);
        }
    }
}
