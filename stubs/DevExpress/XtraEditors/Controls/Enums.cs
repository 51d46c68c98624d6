// Stands in for DevExpress (DevExpress.XtraEditors.Controls enumerations): the project's own small replacement,
// not the vendor's code. Border and text-edit styles are accepted and ignored.
namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Combo,
        Glyph
    }

    public enum BorderStyles
    {
        Default,
        Flat,
        HotFlat
    }

    public enum TextEditStyles
    {
        Standard,
        DisableTextEditor
    }
}
