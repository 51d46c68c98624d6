using System.ComponentModel;

namespace Zallavel.Software.Framework.Windows.Classes.Components
{
    // Visão de grade do framework sobre a GridView (DevExpress); as visões de detalhe são clones do mesmo tipo.
    public class pwXGridView : global::DevExpress.XtraGrid.Views.Grid.GridView
    {
        public pwXGridView()
        {
        }

        public pwXGridView(IContainer container)
            : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }
    }
}
