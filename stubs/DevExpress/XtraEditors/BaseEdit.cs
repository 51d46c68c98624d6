// Stands in for DevExpress (DevExpress.XtraEditors.BaseEdit): the project's own small replacement built on
// System.Windows.Forms, not the vendor's code. An editor is a Control wrapping one WinForms control; it holds
// EditValue and raises EditValueChanged, so Binding("EditValue", ...) works both ways. A change made by the user
// in the inner control is also written to the EditValue bindings at once.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public abstract class BaseEdit : Control
    {
        #region Atributos

        private object _editValue;
        private int _innerUpdates;

        #endregion

        protected BaseEdit()
        {
            Size = new System.Drawing.Size(100, 20);
        }

        public event EventHandler EditValueChanged;

        #region Propriedades

        public object EditValue
        {
            get { return _editValue; }
            set { SetEditValue(value, false); }
        }

        public string ToolTip { get; set; }

        internal bool UpdatingInner
        {
            get { return _innerUpdates > 0; }
        }

        #endregion

        #region Métodos internos

        internal void InitEditValue(object value)
        {
            _editValue = value;
        }

        // fromUser: the change came from the inner control, which already shows it.
        internal void SetEditValue(object value, bool fromUser)
        {
            if (Equals(_editValue, value))
            {
                return;
            }
            _editValue = value;
            if (!fromUser)
            {
                RunInnerUpdate(UpdateInner);
            }
            OnEditValueChanged(EventArgs.Empty);
            if (fromUser)
            {
                WriteBindings();
            }
        }

        internal void RunInnerUpdate(Action update)
        {
            _innerUpdates++;
            try
            {
                update();
            }
            finally
            {
                _innerUpdates--;
            }
        }

        internal abstract Control InnerControl { get; }

        internal abstract void UpdateInner();

        internal virtual void OnEditValueChanged(EventArgs e)
        {
            EventHandler handler = EditValueChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        internal static string ToText(object value)
        {
            return value == null || value is DBNull ? string.Empty : value.ToString();
        }

        #endregion

        #region Eventos do controle

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (InnerControl != null && InnerControl.CanFocus)
            {
                InnerControl.Focus();
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate(true);
        }

        #endregion

        #region Métodos privados

        private void WriteBindings()
        {
            foreach (Binding binding in DataBindings)
            {
                if (binding.PropertyName == "EditValue" && binding.DataSourceUpdateMode != DataSourceUpdateMode.Never)
                {
                    try
                    {
                        binding.WriteValue();
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Trace.WriteLine("EditValue binding: " + ex.Message);
                    }
                }
            }
        }

        #endregion
    }
}
