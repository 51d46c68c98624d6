using System;
using System.Windows.Forms;
using Zallavel.Software.Framework.Windows.Forms.WinTools;

namespace Zallavel.Software.ETL.EXT.Windows.CentralExtracao
{
    /// <summary>
    /// Início da Central de Extração: abre a sessão do framework e a janela principal.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before the first window is created; once a control exists, WinForms throws
            // InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);
            new WindowsProcTools();
            Application.Run(new CentralExtracaoView());
        }
    }
}
