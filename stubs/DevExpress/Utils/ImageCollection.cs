// Stands in for DevExpress (DevExpress.Utils.ImageCollection): the project's own small replacement
// built on System.Windows.Forms, not the vendor's code. Declared only: the code uses no member of it.
using System.ComponentModel;

namespace DevExpress.Utils
{
    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection()
        {
        }

        public ImageCollection(IContainer container)
            : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
