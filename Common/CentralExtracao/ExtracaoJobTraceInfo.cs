/*
 * Shows a task's log in a read-only, unwrapped text box. GetLogText builds the whole text once, in
 * the constructor, from the job passed in. JobTraceInfoView reuses this form and only changes the
 * title.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Zallavel.Software.Framework.BaseClasses;

namespace Zallavel.Software.ETL.EXT.Common.CentralExtracao
{
    /// <summary>
    /// Log de execução de uma tarefa de extração (Scd_LogInfo ou as linhas de ScheduledListInformation).
    /// </summary>
    public class ExtracaoJobTraceInfo : Form
    {
        /// <summary>
        /// Protected so that derived views can reach the text box.
        /// </summary>
        protected readonly TextBox txtLog;

        public ExtracaoJobTraceInfo(SchedulerJob job)
        {
            Text = "Log de Execução da Extração";
            Size = new Size(720, 480);
            StartPosition = FormStartPosition.CenterParent;
            txtLog = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Name = "txtLog" };
            Button btnFechar = new Button { Text = "Fechar", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(txtLog);
            Controls.Add(btnFechar);
            // Pressing Enter triggers Fechar, which closes the dialog.
            AcceptButton = btnFechar;
            txtLog.Text = GetLogText(job);
        }

        static string GetLogText(SchedulerJob job)
        {
            StringBuilder log = new StringBuilder();
            // The text starts with a "name - description" header and a blank line. The free-text
            // log follows only when it is neither null nor empty. Then comes one line per entry,
            // with its date as day/month/year and 24-hour time with seconds.
            log.AppendLine(string.Format("{0} - {1}", job.Scd_TaskName, job.Scd_TaskDesc));
            log.AppendLine();
            if (!string.IsNullOrEmpty(job.Scd_LogInfo))
                log.AppendLine(job.Scd_LogInfo);
            foreach (ScheduledJobInformation information in job.ScheduledListInformation)
                log.AppendLine(string.Format("{0:dd/MM/yyyy HH:mm:ss} - {1}", information.Date, information.Message));
            return log.ToString();
        }
    }

    /// <summary>
    /// Log de execução da tarefa da interface ligada ao mapeamento.
    /// </summary>
    public class JobTraceInfoView : ExtracaoJobTraceInfo
    {
        public JobTraceInfoView(SchedulerJob job)
            : base(job)
        {
            Text = "Log de Execução da Interface";
        }
    }
}
