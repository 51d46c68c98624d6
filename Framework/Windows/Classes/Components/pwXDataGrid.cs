/*
 * A GridControl subclass whose second constructor registers the grid with a designer container
 * when one is given.
 */
using System.ComponentModel;

namespace Zallavel.Software.Framework.Windows.Classes.Components
{
    // Grade do framework sobre a GridControl (DevExpress).
    public class pwXDataGrid : global::DevExpress.XtraGrid.GridControl
    {
        public pwXDataGrid()
        {
        }

        public pwXDataGrid(IContainer container)
            : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }
    }
}
