// Stands in for DevExpress (editor buttons): the project's own small replacement, not the vendor's code.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Controls
{
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
            : this(kind, string.Empty)
        {
        }

        public EditorButton(ButtonPredefines kind, string caption)
        {
            Kind = kind;
            Caption = caption;
        }

        public ButtonPredefines Kind { get; set; }

        public string Caption { get; set; }
    }

    public class EditorButtonCollection
    {
        private readonly List<EditorButton> _buttons = new List<EditorButton>();

        internal event EventHandler Changed;

        public void AddRange(EditorButton[] buttons)
        {
            _buttons.AddRange(buttons);
            EventHandler handler = Changed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        internal List<EditorButton> Items
        {
            get { return _buttons; }
        }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; private set; }
    }
}
