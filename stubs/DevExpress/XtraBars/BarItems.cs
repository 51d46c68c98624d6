// Stands in for DevExpress (DevExpress.XtraBars items): the project's own small replacement built on
// System.Windows.Forms, not the vendor's code. A bar item is a Component; every link of it in a ribbon page group
// gets its own WinForms control (button, label, editor), kept in step with Caption / Enabled / glyphs / Visibility
// and EditValue. Property changes made from another thread are marshalled to the controls' thread.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>
    /// DevExpress's BarItemVisibility also has OnlyInCustomizing and OnlyInRuntime; this stub has
    /// only Always and Never.
    /// </summary>
    public enum BarItemVisibility
    {
        Always,
        Never
    }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; private set; }
    }

    public abstract class BarItem : Component
    {
        #region Atributos

        private readonly List<Control> _linkControls = new List<Control>();
        private string _caption = string.Empty;
        private bool _enabled = true;
        private Image _glyph;
        private Image _largeGlyph;
        private BarItemVisibility _visibility = BarItemVisibility.Always;

        #endregion

        public event ItemClickEventHandler ItemClick;

        #region Propriedades

        public string Name { get; set; }

        public string Caption
        {
            get { return _caption; }
            set
            {
                _caption = value;
                UpdateLinks();
            }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                _enabled = value;
                UpdateLinks();
            }
        }

        public Image Glyph
        {
            get { return _glyph; }
            set
            {
                _glyph = value;
                UpdateLinks();
            }
        }

        public Image LargeGlyph
        {
            get { return _largeGlyph; }
            set
            {
                _largeGlyph = value;
                UpdateLinks();
            }
        }

        public BarItemVisibility Visibility
        {
            get { return _visibility; }
            set
            {
                _visibility = value;
                UpdateLinks();
            }
        }

        #endregion

        #region Métodos públicos

        // Clicks the item as the user would: raises ItemClick when the item is enabled.
        public void PerformClick()
        {
            if (!_enabled)
            {
                return;
            }
            ItemClickEventHandler handler = ItemClick;
            if (handler != null)
            {
                handler(this, new ItemClickEventArgs(this));
            }
        }

        #endregion

        #region Métodos internos

        internal Control CreateLinkControl()
        {
            Control control = CreateControl();
            if (control != null)
            {
                control.Tag = this;
                _linkControls.Add(control);
                control.Disposed += (s, e) => _linkControls.Remove((Control)s);
                UpdateControl(control);
            }
            return control;
        }

        internal abstract Control CreateControl();

        internal virtual void UpdateControl(Control control)
        {
            control.Enabled = _enabled;
            control.Visible = _visibility == BarItemVisibility.Always;
        }

        internal void UpdateLinks()
        {
            RunOnUi(() =>
            {
                foreach (Control control in _linkControls.ToArray())
                {
                    UpdateControl(control);
                    Ribbon.RibbonPageGroup.LayoutBox(control.Parent);
                }
            });
        }

        internal void RunOnUi(Action action)
        {
            Control owner = _linkControls.Find(c => c.IsHandleCreated && !c.IsDisposed);
            if (owner != null && owner.InvokeRequired)
            {
                try
                {
                    owner.BeginInvoke(action);
                }
                catch (InvalidOperationException)
                {
                }
                return;
            }
            action();
        }

        internal static int TextWidth(string text, Font font)
        {
            return string.IsNullOrEmpty(text) ? 0 : TextRenderer.MeasureText(text, font).Width;
        }

        internal IEnumerable<Control> LinkControls
        {
            get { return _linkControls.ToArray(); }
        }

        #endregion
    }

    public class BarButtonItem : BarItem
    {
        internal override Control CreateControl()
        {
            Button button = new Button();
            button.FlatStyle = FlatStyle.Flat;
            button.FlatAppearance.BorderSize = 0;
            button.Margin = new Padding(1);
            button.Click += (s, e) => PerformClick();
            return button;
        }

        internal override void UpdateControl(Control control)
        {
            base.UpdateControl(control);
            Button button = (Button)control;
            button.Text = Caption;
            Image oldImage = button.Image;
            // The button is drawn large whenever LargeGlyph is set, whereas DevExpress picks the
            // large or small form from the item's RibbonStyle and the room in the group.
            if (LargeGlyph != null)
            {
                button.Image = new Bitmap(LargeGlyph, new Size(32, 32));
                button.TextImageRelation = TextImageRelation.ImageAboveText;
                button.Size = new Size(Math.Max(64, TextWidth(Caption, button.Font) + 12), 76);
            }
            else
            {
                button.Image = Glyph == null ? null : new Bitmap(Glyph, new Size(16, 16));
                button.TextImageRelation = TextImageRelation.ImageBeforeText;
                button.ImageAlign = ContentAlignment.MiddleLeft;
                button.TextAlign = ContentAlignment.MiddleLeft;
                button.Size = new Size(TextWidth(Caption, button.Font) + (Glyph == null ? 14 : 34), 24);
            }
            if (oldImage != null)
            {
                oldImage.Dispose();
            }
        }
    }

    /// <summary>
    /// There is no Checked property or CheckedChanged event here; the CheckBox keeps its own tick.
    /// DevExpress's BarCheckItem exposes Checked and raises CheckedChanged.
    /// </summary>
    public class BarCheckItem : BarItem
    {
        internal override Control CreateControl()
        {
            CheckBox check = new CheckBox();
            check.Click += (s, e) => PerformClick();
            return check;
        }

        internal override void UpdateControl(Control control)
        {
            base.UpdateControl(control);
            control.Text = Caption;
            control.Size = new Size(TextWidth(Caption, control.Font) + 24, 22);
        }
    }

    public class BarStaticItem : BarItem
    {
        internal override Control CreateControl()
        {
            Label label = new Label();
            label.TextAlign = ContentAlignment.MiddleLeft;
            return label;
        }

        internal override void UpdateControl(Control control)
        {
            base.UpdateControl(control);
            control.Text = Caption;
            control.Size = new Size(TextWidth(Caption, control.Font) + 6, 22);
        }
    }

    // Shown in the MDI window list of the real suite; no link control here.
    public class BarMdiChildrenListItem : BarItem
    {
        internal override Control CreateControl()
        {
            return null;
        }
    }

    public class BarEditItem : BarItem
    {
        #region Atributos

        private RepositoryItem _edit;
        private object _editValue;
        private int _width = 100;

        #endregion

        public event EventHandler EditValueChanged;

        #region Propriedades

        public RepositoryItem Edit
        {
            get { return _edit; }
            set
            {
                _edit = value;
                RunOnUi(RecreateEditors);
            }
        }

        public object EditValue
        {
            get { return _editValue; }
            set { SetEditValue(value, null); }
        }

        public int Width
        {
            get { return _width; }
            set
            {
                _width = value;
                UpdateLinks();
            }
        }

        #endregion

        #region Métodos internos

        internal override Control CreateControl()
        {
            Panel panel = new Panel();
            Label label = new Label();
            label.TextAlign = ContentAlignment.MiddleLeft;
            panel.Controls.Add(label);
            panel.Controls.Add(BarEditor.Create(this, _edit));
            return panel;
        }

        internal override void UpdateControl(Control control)
        {
            base.UpdateControl(control);
            Control label = control.Controls[0];
            label.Text = Caption;
            label.Bounds = new Rectangle(0, 0, TextWidth(Caption, label.Font) + (string.IsNullOrEmpty(Caption) ? 0 : 4), 24);
            BarEditor editor = (BarEditor)control.Controls[1];
            editor.Bounds = new Rectangle(label.Right, 0, editor.PreferredEditorWidth(_width), 24);
            editor.ShowValue(_editValue);
            control.Size = new Size(editor.Right, 24);
        }

        // source: the editor the user changed (it already shows the value), null for a change made in code.
        internal void SetEditValue(object value, BarEditor source)
        {
            if (Equals(_editValue, value))
            {
                return;
            }
            _editValue = value;
            RunOnUi(() =>
            {
                foreach (Control control in LinkControls)
                {
                    BarEditor editor = control.Controls[1] as BarEditor;
                    if (editor != null && !ReferenceEquals(editor, source))
                    {
                        editor.ShowValue(value);
                    }
                }
            });
            EventHandler handler = EditValueChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        #endregion

        private void RecreateEditors()
        {
            foreach (Control control in LinkControls)
            {
                Control old = control.Controls[1];
                control.Controls.Remove(old);
                old.Dispose();
                control.Controls.Add(BarEditor.Create(this, _edit));
                UpdateControl(control);
            }
        }
    }
}
