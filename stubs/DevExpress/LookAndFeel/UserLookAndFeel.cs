// Stands in for DevExpress (DevExpress.LookAndFeel.UserLookAndFeel): the project's own small replacement
// built on System.Windows.Forms, not the vendor's code. Skins are accepted and ignored.
namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public UserLookAndFeel()
        {
            UseDefaultLookAndFeel = true;
        }

        public string SkinName { get; set; }

        public bool UseDefaultLookAndFeel { get; set; }
    }
}
