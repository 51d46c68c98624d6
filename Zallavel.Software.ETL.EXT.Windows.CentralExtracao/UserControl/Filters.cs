/*
 * User control that holds a filter editor docked below a "Filtros:" label. The editor field is
 * public, so the hosting form reads and sets its filter directly. The constructor only builds that
 * layout.
 */
#region Includes
using System;
using System.Windows.Forms;
using Zallavel.Software.ETL.EXT.Common.Extracao;
using Zallavel.Software.Framework.BaseClasses;
using Zallavel.Software.Framework;
using Zallavel.Software.Framework.Windows.Forms;
using DevExpress.XtraEditors;
using Zallavel.Software.Framework.Windows.Classes.Components.DevExpress;
using DevExpress.XtraEditors.Filtering;
#endregion

namespace Zallavel.Software.ETL.EXT.Windows.CentralExtracao.UserControl
{
    public partial class Filters : System.Windows.Forms.UserControl
    {
        #region Ctor
        /// <summary>
        /// Construtor
        /// </summary>
        public Filters()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// The editor's add, remove and filter-change events are wired to these handlers, but each
        /// handler takes no action.
        /// </summary>
        private void ftcFilter_ControlAdded(object sender, ControlEventArgs e)
        {
        }

        private void ftcFilter_ControlRemoved(object sender, ControlEventArgs e)
        {
        }

        private void ftcFilter_FilterChanged(object sender, FilterChangedEventArgs e)
        {
        }

        private void ftcFilter_FilterStringChanged(object sender, EventArgs e)
        {
        }
    }
}
