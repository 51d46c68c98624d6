using System.Data;

namespace Zallavel.Software.Framework.Windows.Forms.BaseInterfaces
{
    /// <summary>
    /// Etapa de um assistente de configuração de conector.
    /// </summary>
    public interface IBaseControl
    {
        object DataSourceStage { get; set; }

        IWindowsProcTools WindowsProcTools { get; set; }

        bool ValidateParameters();
    }

    /// <summary>
    /// Primeira etapa (conexão) de um conector no assistente.
    /// </summary>
    public interface IBaseConnector
    {
    }
}
