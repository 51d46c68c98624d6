using System.Collections.Generic;
using System.ComponentModel;

namespace Zallavel.Software.Framework.Windows.Classes.Components.DevExpress
{
    // Editor de filtros do framework sobre o FilterControl (DevExpress): expõe o modelo da árvore de filtros
    // (FilterTreeNodeModel) e guarda as colunas visíveis (campo → legenda) definidas pela tela.
    public class pwXFilterControl : global::DevExpress.XtraEditors.FilterControl
    {
        #region Construtores

        public pwXFilterControl()
        {
            VisibleColumns = new Dictionary<string, string>();
        }

        public pwXFilterControl(IContainer container)
            : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        #endregion

        #region Propriedades

        public global::DevExpress.XtraEditors.Filtering.FilterTreeNodeModel FilterTreeNodeModel
        {
            get { return Model; }
        }

        public Dictionary<string, string> VisibleColumns { get; set; }

        #endregion
    }
}
