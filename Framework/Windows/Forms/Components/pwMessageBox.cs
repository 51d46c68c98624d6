using System.Windows.Forms;

namespace Zallavel.Software.Framework.Windows.Forms.Components
{
    /// <summary>
    /// Caixa de mensagem padrão do framework: exibida pelos serviços da sessão (WindowsProcTools.ShowMessage).
    /// </summary>
    public static class pwMessageBox
    {
        public static DialogResult Show(string message)
        {
            return Show(message, MessageType.Information);
        }

        public static DialogResult Show(string message, MessageType type)
        {
            return WinTools.WindowsProcTools.Current.ShowMessage(message, type);
        }

        /// <summary>
        /// Mensagem de erro com os detalhes técnicos (pilha de chamadas).
        /// </summary>
        public static DialogResult Show(string title, string message, string details)
        {
            return Show(string.Format("{0}\n{1}\n\nDetalhes: {2}", title, message, details), MessageType.Error);
        }
    }
}
