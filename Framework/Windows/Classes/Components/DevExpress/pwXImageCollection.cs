/*
 * Subclasses the DevExpress image collection without new behaviour; the container constructor runs
 * the default one, then adds the component to the container unless it is null.
 */
using System.ComponentModel;

namespace Zallavel.Software.Framework.Windows.Classes.Components.DevExpress
{
    // Coleção de imagens do framework sobre a ImageCollection (DevExpress).
    public class pwXImageCollection : global::DevExpress.Utils.ImageCollection
    {
        public pwXImageCollection()
        {
        }

        public pwXImageCollection(IContainer container)
            : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }
    }
}
