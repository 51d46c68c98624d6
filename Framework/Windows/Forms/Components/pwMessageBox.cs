using System.Windows.Forms;

namespace Zallavel.Software.Framework.Windows.Forms.Components
{
    /// <summary>
    /// Caixa de mensagem padrão do framework.
    /// </summary>
    public static class pwMessageBox
    {
        public static DialogResult Show(string message)
        {
            return Show(message, MessageType.Information);
        }

        public static DialogResult Show(string message, MessageType type)
        {
            switch (type)
            {
                case MessageType.YesNo:
                case MessageType.Question:
                    return MessageBox.Show(message, "Zallavel", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                case MessageType.Error:
                case MessageType.Stop:
                    return MessageBox.Show(message, "Zallavel", MessageBoxButtons.OK, MessageBoxIcon.Error);
                case MessageType.Warning:
                    return MessageBox.Show(message, "Zallavel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                default:
                    return MessageBox.Show(message, "Zallavel", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Mensagem de erro com os detalhes técnicos (pilha de chamadas).
        /// </summary>
        public static DialogResult Show(string title, string message, string details)
        {
            return MessageBox.Show(string.Format("{0}\n\nDetalhes: {1}", message, details), title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
