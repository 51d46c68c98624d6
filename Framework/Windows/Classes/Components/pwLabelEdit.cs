/*
 * Stacks a caption Label over a TextBox and passes the text box's text, colours, password
 * character and read-only flag through its own properties, raising ControlTextChanged whenever the
 * typed text changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zallavel.Software.Framework.Windows.Classes.Components
{
    /// <summary>
    /// Rótulo acima de uma caixa de texto.
    /// </summary>
    public class pwLabelEdit : UserControl
    {
        readonly Label _label;
        readonly TextBox _edit;

        public event EventHandler ControlTextChanged;

        public pwLabelEdit()
        {
            _label = new Label { AutoSize = true, Dock = DockStyle.Top };
            _edit = new TextBox { Dock = DockStyle.Top };
            // Re-raises TextChanged with this control as sender, so subscribers see the composite
            // control rather than the inner TextBox.
            _edit.TextChanged += delegate(object sender, EventArgs e)
            {
                if (ControlTextChanged != null)
                    ControlTextChanged(this, e);
            };
            // Both children dock to the top, and docking runs in reverse of the order they were
            // added, so adding the label last places it above the text box.
            Controls.Add(_edit);
            Controls.Add(_label);
            // Default size of 150 by 38 leaves room for one label line plus a single-line text
            // box.
            Size = new Size(150, 38);
        }

        /// <summary>
        /// Exposes the inner TextBox for settings the wrapper properties don't pass through.
        /// </summary>
        public TextBox InternalEdit
        {
            get { return _edit; }
        }

        public Label LabelControl
        {
            get { return _label; }
        }

        public string LabelText
        {
            get { return _label.Text; }
            set { _label.Text = value; }
        }

        public string ControlText
        {
            get { return _edit.Text; }
            set { _edit.Text = value; }
        }

        public Color BackcolorText
        {
            get { return _edit.BackColor; }
            set { _edit.BackColor = value; }
        }

        public Color ForecolorText
        {
            get { return _edit.ForeColor; }
            set { _edit.ForeColor = value; }
        }

        public char PasswordChar
        {
            get { return _edit.PasswordChar; }
            set { _edit.PasswordChar = value; }
        }

        public bool ReadOnly
        {
            get { return _edit.ReadOnly; }
            set { _edit.ReadOnly = value; }
        }
    }
}
