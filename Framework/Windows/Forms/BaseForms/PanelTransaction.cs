using System.Collections.Generic;
using System.Windows.Forms;
using Zallavel.Software.Framework.BaseClasses;
using Zallavel.Software.Framework.BaseInterfaces;
using Zallavel.Software.Framework.Windows.Forms.BaseInterfaces;

namespace Zallavel.Software.Framework.Windows.Forms.BaseForms
{
    public enum ShowTransactionOptions
    {
        Form,
        Panel
    }

    /// <summary>
    /// Parâmetros passados a uma transação aberta por outra (chave → valor).
    /// </summary>
    public class BusinessActionParams : List<BusinessActionParamsItem>
    {
        public void AddParam(BusinessActionParamsItem item)
        {
            Add(item);
        }

        public object GetParam(string filterKey)
        {
            BusinessActionParamsItem item = Find(p => p.FilterKey == filterKey);
            return item == null ? null : item.Value;
        }
    }

    public class ProcTransactionControlInfo
    {
        public ProcTransactionControlInfo()
        {
            ShowView = true;
        }

        /// <summary>
        /// Exibe a lista (visão) da transação antes do registro.
        /// </summary>
        public bool ShowView { get; set; }
    }

    /// <summary>
    /// Transação exibida no painel do desktop: área de controles e barra de status (item "tssMessage").
    /// </summary>
    public class PanelTransaction : StandardTransaction, IClassInfo, IDesktopForm
    {
        protected StatusStrip sspBottom;
        protected Panel pnlControles;

        public PanelTransaction()
        {
            WindowsProcTools = WinTools.WindowsProcTools.Current;
            Params = new BusinessActionParams();
            ProcTransactionControl = new ProcTransactionControlInfo();

            sspBottom = new StatusStrip { Name = "sspBottom" };
            sspBottom.Items.Add(new ToolStripStatusLabel { Name = "tssMessage", Spring = true, TextAlign = System.Drawing.ContentAlignment.MiddleLeft });
            pnlControles = new Panel { Name = "pnlControles", Dock = DockStyle.Fill };
            Controls.Add(pnlControles);
            Controls.Add(sspBottom);
        }

        /// <summary>
        /// A transação é a ativa no desktop: desde que é exibida até perder o foco (e de novo ao recebê-lo).
        /// </summary>
        protected bool IsActivated { get; set; }

        protected override void OnShown(System.EventArgs e)
        {
            IsActivated = true;
            base.OnShown(e);
        }

        public ShowTransactionOptions TransactionOptions { get; set; }

        public ProcTransactionControlInfo ProcTransactionControl { get; private set; }

        public BusinessActionParams Params { get; private set; }

        public virtual DesktopFormShowMode GetShowFormMode()
        {
            return DesktopFormShowMode.Normal;
        }
    }
}
