// Stands in for DevExpress (radio group items): the project's own small replacement, not the vendor's code.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Controls
{
    public class RadioGroupItem
    {
        #region Atributos

        private bool _enabled = true;
        private string _description;

        #endregion

        public RadioGroupItem(object value, string description)
        {
            Value = value;
            _description = description;
        }

        #region Propriedades

        public object Value { get; set; }

        /// <summary>
        /// Description is internal here and is set only by the constructor, unlike DevExpress,
        /// where it is a public property that can be changed.
        /// </summary>
        internal string Description
        {
            get { return _description; }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                _enabled = value;
                OnChanged();
            }
        }

        internal RadioGroupItemCollection Owner { get; set; }

        #endregion

        private void OnChanged()
        {
            if (Owner != null)
            {
                Owner.OnChanged();
            }
        }
    }

    public class RadioGroupItemCollection
    {
        private readonly List<RadioGroupItem> _items = new List<RadioGroupItem>();

        internal event EventHandler Changed;

        public RadioGroupItem this[int index]
        {
            get { return _items[index]; }
        }

        internal int Count
        {
            get { return _items.Count; }
        }

        public void AddRange(RadioGroupItem[] items)
        {
            foreach (RadioGroupItem item in items)
            {
                item.Owner = this;
                _items.Add(item);
            }
            OnChanged();
        }

        internal void OnChanged()
        {
            EventHandler handler = Changed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
