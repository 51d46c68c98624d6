// Stands in for DevExpress (DevExpress.XtraEditors.MemoEdit): the project's own small replacement built on a
// multi-line WinForms TextBox, not the vendor's code. EditValue is the text (null and DBNull show empty).
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class MemoEdit : BaseEdit
    {
        #region Atributos

        private readonly RepositoryItemMemoEdit _properties = new RepositoryItemMemoEdit();
        private readonly TextBox _text;

        #endregion

        public MemoEdit()
        {
            _text = new TextBox();
            _text.Multiline = true;
            _text.AutoSize = false;
            _text.AcceptsReturn = true;
            _text.AcceptsTab = true;
            _text.ScrollBars = ScrollBars.Vertical;
            _text.TextChanged += OnTextTextChanged;
            Controls.Add(_text);
            Size = new System.Drawing.Size(100, 96);
        }

        #region Propriedades

        public RepositoryItemMemoEdit Properties
        {
            get { return _properties; }
        }

        internal override Control InnerControl
        {
            get { return _text; }
        }

        #endregion

        #region Métodos

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (_text != null)
            {
                _text.Bounds = ClientRectangle;
            }
        }

        internal override void UpdateInner()
        {
            _text.Text = ToText(EditValue);
        }

        private void OnTextTextChanged(object sender, EventArgs e)
        {
            if (!UpdatingInner)
            {
                SetEditValue(_text.Text, true);
            }
        }

        #endregion
    }
}
