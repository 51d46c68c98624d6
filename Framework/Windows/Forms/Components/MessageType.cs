/*
 * Message kinds that WindowsProcTools.ShowMessage maps to a message box icon and buttons.
 */
namespace Zallavel.Software.Framework.Windows.Forms.Components
{
    public enum MessageType
    {
        Information,
        Warning,
        Error,
        Stop,
        Question,
        YesNo,
        OK,
        Sucess
    }
}
