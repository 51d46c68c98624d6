// Stands in for DevExpress (DevExpress.Utils appearance objects): the project's own small replacement
// built on System.Windows.Forms, not the vendor's code.
using System.Drawing;

namespace DevExpress.Utils
{
    public class AppearanceObject
    {
        #region Atributos

        private readonly AppearanceOptions _options = new AppearanceOptions();

        #endregion

        #region Propriedades

        /// <summary>
        /// Setting BackColor, ForeColor or Font leaves the matching Options flag unchanged in this
        /// stub, unlike DevExpress, which turns it on.
        /// </summary>
        public Color BackColor { get; set; }

        public Color ForeColor { get; set; }

        public Font Font { get; set; }

        public AppearanceOptions Options
        {
            get { return _options; }
        }

        #endregion

        #region Métodos internos

        internal AppearanceObject Clone()
        {
            AppearanceObject clone = new AppearanceObject();
            clone.BackColor = BackColor;
            clone.ForeColor = ForeColor;
            clone.Font = Font;
            return clone;
        }

        #endregion
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }

        public bool UseFont { get; set; }

        public bool UseForeColor { get; set; }
    }
}
