using System.Data;
using Zallavel.Software.Framework.BaseClasses;
using Zallavel.Software.Framework.Windows.Forms.BaseInterfaces;

namespace Zallavel.Software.ETL.EXT.Common.Extracao
{
    /// <summary>
    /// Parâmetros de conexão de um conector informados a cada execução (tarefa).
    /// </summary>
    public interface IBaseJobConnParams
    {
        ConnectorPosition Position { get; set; }
        string ParameterName { get; }
        string Description { get; }
        JobParams JobParameters { get; set; }
        DataRow ParametersRow { get; set; }
        IWindowsProcTools WindowsProcTools { get; set; }
        bool ValidateJobConnParams(out string errorMessage);
    }
}
