/*
 * Extends the scheduled job information base type with one extra text property, NumErros, and adds
 * no other behaviour.
 */
#region Includes
using Zallavel.Software.Framework.BaseClasses;
using Zallavel.Software.ETL.EXT.Common.Extracao;
#endregion

namespace Zallavel.Software.ETL.EXT.Windows.CentralExtracao
{
    internal class ScheduledJobInformationETL : ScheduledJobInformation
    {
        #region ctor
        /// <summary>
        /// Construtor
        /// </summary>
        public ScheduledJobInformationETL() : base() { }
        #endregion

        #region Propriedades
        private string _NumErros;
        /// <summary>
        /// Plain string property over its backing field, with no parsing or validation of the
        /// stored text.
        /// </summary>
        public string NumErros { get { return _NumErros; } set { _NumErros = value; } }
        #endregion
    }
}
