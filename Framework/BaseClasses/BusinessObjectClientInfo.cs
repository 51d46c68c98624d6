using System;

namespace Zallavel.Software.Framework.BaseClasses
{
    /// <summary>
    /// Identifica o servidor de aplicação (BusinessServer) e o objeto de negócio a ser acessado.
    /// </summary>
    [Serializable]
    public class BusinessObjectClientInfo
    {
        public BusinessObjectClientInfo()
        {
            ParameterList = new ParameterList();
        }

        public string BusinessServer { get; set; }

        public string BusinessObject { get; set; }

        public bool MetadataOnly { get; set; }

        public bool OnDemand { get; set; }

        public ParameterList ParameterList { get; set; }
    }
}
