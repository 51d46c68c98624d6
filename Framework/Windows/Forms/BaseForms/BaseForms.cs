/*
 * Builds the transaction form chain: BasicTransaction titles the form from
 * GetTransactionDescription, StandardTransaction first attaches the session services from
 * WindowsProcTools.Current, and TitleBasicTransaction adds a borderless window with its own title
 * bar. DoCreateTransaction has to be called for the title to be set; each override calls its base
 * before or after its own step as needed. DragComponent lets the marked title-bar controls move
 * the form by tracking the mouse from press to release.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zallavel.Software.Framework.Windows.Forms.BaseInterfaces;
using Zallavel.Software.Framework.Windows.Forms.WinTools;

namespace Zallavel.Software.Framework.Windows.Forms.BaseForms
{
    /// <summary>
    /// Formulário base das transações do framework.
    /// </summary>
    public class BasicTransaction : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The default returns the current Text, so the base DoCreateTransaction leaves the title
        /// unchanged unless a subclass overrides this.
        /// </summary>
        public virtual string GetTransactionDescription()
        {
            return Text;
        }

        /// <summary>
        /// Prepara a transação para ser exibida: título a partir da descrição.
        /// </summary>
        public virtual void DoCreateTransaction()
        {
            Text = GetTransactionDescription();
        }
    }

    /// <summary>
    /// Transação com acesso aos serviços do framework (WindowsProcTools).
    /// </summary>
    public class StandardTransaction : BasicTransaction
    {
        public IWindowsProcTools WindowsProcTools { get; set; }

        public override void DoCreateTransaction()
        {
            // Fills the services only when none were assigned, so an instance set by the caller
            // wins; Current stays null until some WindowsProcTools has been constructed.
            if (WindowsProcTools == null)
                WindowsProcTools = WinTools.WindowsProcTools.Current;
            base.DoCreateTransaction();
        }
    }

    /// <summary>
    /// Diálogo com barra de título própria (logotipo, fechar, minimizar, maximizar), arrastável pela barra.
    /// </summary>
    public class TitleBasicTransaction : StandardTransaction
    {
        protected Panel pnlTop;
        protected PictureBox ppTopLogo;
        protected PictureBox picClose;
        protected PictureBox picMinimize;
        protected PictureBox picMaximize;
        protected PictureBox picFavoritos;
        protected HelpProvider helpProvider1;
        protected DragComponent _drag;
        readonly Label _lblTitle;

        public TitleBasicTransaction()
        {
            // With no border there is no system title bar; pnlTop takes its place, which is why
            // the form needs DragComponent to be movable.
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterParent;
            helpProvider1 = new HelpProvider();
            _drag = new DragComponent();

            pnlTop = new Panel { Dock = DockStyle.Top, Height = 32, BackColor = Color.SteelBlue, Name = "pnlTop" };
            ppTopLogo = new PictureBox { Location = new Point(4, 4), Size = new Size(24, 24), Name = "ppTopLogo" };
            _lblTitle = new Label { AutoSize = true, Location = new Point(32, 9), ForeColor = Color.White, BackColor = Color.Transparent };
            // Buttons sit at fixed x positions 22 pixels apart (18 wide plus a 4-pixel gap), from
            // favourites at 574 to close at 640.
            picFavoritos = CreateTitleButton("picFavoritos", "*", 574);
            picMaximize = CreateTitleButton("picMaximize", "□", 596);
            picMinimize = CreateTitleButton("picMinimize", "_", 618);
            picClose = CreateTitleButton("picClose", "X", 640);
            picFavoritos.Visible = false;
            picMaximize.Visible = false;
            // DialogResult is set to Cancel before closing, so a caller waiting on ShowDialog
            // receives Cancel.
            picClose.Click += delegate { DialogResult = DialogResult.Cancel; Close(); };
            picMinimize.Click += delegate { WindowState = FormWindowState.Minimized; };
            picMaximize.Click += delegate { WindowState = WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized; };
            pnlTop.Controls.AddRange(new Control[] { picClose, picMinimize, picMaximize, picFavoritos, _lblTitle, ppTopLogo });
            // The label is marked too because it covers part of the panel and would otherwise take
            // the mouse events meant for dragging.
            _drag.SetDraggable(pnlTop, true);
            _drag.SetDraggable(_lblTitle, true);
            Controls.Add(pnlTop);
        }

        public override void DoCreateTransaction()
        {
            base.DoCreateTransaction();
            // Runs after the base call, because only then does Text hold the transaction
            // description.
            _lblTitle.Text = Text;
        }

        PictureBox CreateTitleButton(string name, string glyph, int left)
        {
            PictureBox button = new PictureBox { Name = name, Location = new Point(left, 4), Size = new Size(18, 18), Cursor = Cursors.Hand };
            button.Paint += delegate(object sender, PaintEventArgs e)
            {
                // Font here is the form's font; the closure captures this button and its glyph, so
                // each button redraws its own symbol centred on every Paint.
                TextRenderer.DrawText(e.Graphics, glyph, Font, button.ClientRectangle, Color.White,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            };
            return button;
        }
    }

    /// <summary>
    /// Permite mover o formulário arrastando os controles marcados.
    /// </summary>
    public class DragComponent
    {
        /// <summary>
        /// Press point in the pressed control's own coordinates; one instance shares this state
        /// among all controls it is attached to.
        /// </summary>
        Point _start;
        bool _dragging;

        public void SetDraggable(Control control, bool value)
        {
            // Detaching first means marking a control twice does not attach the handlers twice,
            // and passing false only detaches them.
            control.MouseDown -= OnMouseDown;
            control.MouseMove -= OnMouseMove;
            control.MouseUp -= OnMouseUp;
            if (!value)
                return;
            control.MouseDown += OnMouseDown;
            control.MouseMove += OnMouseMove;
            control.MouseUp += OnMouseUp;
        }

        void OnMouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag; a press of any other button also ends one.
            _dragging = e.Button == MouseButtons.Left;
            _start = e.Location;
        }

        void OnMouseMove(object sender, MouseEventArgs e)
        {
            if (!_dragging)
                return;
            Form form = ((Control)sender).FindForm();
            if (form != null)
                form.Location = new Point(form.Left + e.X - _start.X, form.Top + e.Y - _start.Y);
        }

        void OnMouseUp(object sender, MouseEventArgs e)
        {
            _dragging = false;
        }
    }
}
