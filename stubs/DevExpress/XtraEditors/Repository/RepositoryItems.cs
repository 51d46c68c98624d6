// Stands in for DevExpress (DevExpress.XtraEditors.Repository): the project's own small replacement,
// not the vendor's code. A repository item holds an editor's settings; editors, grid columns and bar edit items
// build their WinForms editor from it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public abstract class RepositoryItem : Component, ISupportInitialize
    {
        #region Atributos

        private readonly AppearanceObject _appearance = new AppearanceObject();

        #endregion

        internal event EventHandler PropertiesChanged;

        #region Propriedades

        public string Name { get; set; }

        public AppearanceObject Appearance
        {
            get { return _appearance; }
        }

        #endregion

        #region ISupportInitialize

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
            OnPropertiesChanged();
        }

        #endregion

        internal void OnPropertiesChanged()
        {
            EventHandler handler = PropertiesChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }

    public class RepositoryItemComboBox : RepositoryItem
    {
        #region Atributos

        private readonly ComboBoxItemCollection _items = new ComboBoxItemCollection();
        private readonly EditorButtonCollection _buttons = new EditorButtonCollection();

        #endregion

        public RepositoryItemComboBox()
        {
            AutoHeight = true;
            _items.Changed += (s, e) => OnPropertiesChanged();
        }

        #region Propriedades

        public ComboBoxItemCollection Items
        {
            get { return _items; }
        }

        public bool Sorted
        {
            get { return _items.Sorted; }
            set { _items.Sorted = value; }
        }

        public EditorButtonCollection Buttons
        {
            get { return _buttons; }
        }

        public bool AutoHeight { get; set; }

        public TextEditStyles TextEditStyle { get; set; }

        #endregion
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string _caption = "Check";

        public string Caption
        {
            get { return _caption; }
            set
            {
                _caption = value;
                OnPropertiesChanged();
            }
        }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        private readonly RadioGroupItemCollection _items = new RadioGroupItemCollection();

        public RepositoryItemRadioGroup()
        {
            _items.Changed += (s, e) => OnPropertiesChanged();
        }

        public RadioGroupItemCollection Items
        {
            get { return _items; }
        }
    }

    /// <summary>
    /// This class and the four after it hold no settings of their own in this stub, unlike their
    /// DevExpress counterparts, which each carry editor-specific options such as masks, value
    /// ranges or formats.
    /// </summary>
    public class RepositoryItemMemoEdit : RepositoryItem
    {
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
    }

    public class RepositoryItemSpinEdit : RepositoryItem
    {
    }

    public class RepositoryItemDateEdit : RepositoryItem
    {
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
    }

    public class RepositoryItemLookUpEdit : RepositoryItem
    {
        #region Atributos

        private readonly EditorButtonCollection _buttons = new EditorButtonCollection();
        private object _dataSource;
        private string _displayMember;
        private string _valueMember;

        #endregion

        public RepositoryItemLookUpEdit()
        {
            _buttons.Changed += (s, e) => OnPropertiesChanged();
        }

        public event ButtonPressedEventHandler ButtonClick;

        #region Propriedades

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                OnPropertiesChanged();
            }
        }

        public string DisplayMember
        {
            get { return _displayMember; }
            set
            {
                _displayMember = value;
                OnPropertiesChanged();
            }
        }

        // Empty ValueMember: the editor's EditValue is the selected list item itself (a DataRowView for a DataTable).
        public string ValueMember
        {
            get { return _valueMember; }
            set
            {
                _valueMember = value;
                OnPropertiesChanged();
            }
        }

        public string NullText { get; set; }

        public TextEditStyles TextEditStyle { get; set; }

        public EditorButtonCollection Buttons
        {
            get { return _buttons; }
        }

        #endregion

        internal void RaiseButtonClick(object editor, EditorButton button)
        {
            ButtonPressedEventHandler handler = ButtonClick;
            if (handler != null)
            {
                handler(editor, new ButtonPressedEventArgs(button));
            }
        }
    }

    /// <summary>
    /// Items can only be added through AddRange and are never read back, unlike the DevExpress
    /// RepositoryItemCollection, which is an indexed collection with Add and Count.
    /// </summary>
    public class RepositoryItemCollection
    {
        private readonly List<RepositoryItem> _items = new List<RepositoryItem>();

        public void AddRange(RepositoryItem[] items)
        {
            _items.AddRange(items);
        }
    }
}
