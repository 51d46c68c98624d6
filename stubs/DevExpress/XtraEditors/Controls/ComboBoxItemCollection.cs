// Stands in for DevExpress (combo box items): the project's own small replacement, not the vendor's code.
// When the owning repository item is Sorted the list keeps itself in text order, so indices match the display.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Controls
{
    public class ComboBoxItemCollection
    {
        #region Atributos

        private readonly List<object> _items = new List<object>();
        private bool _sorted;

        #endregion

        internal event EventHandler Changed;

        #region Propriedades

        public int Count
        {
            get { return _items.Count; }
        }

        public object this[int index]
        {
            get { return _items[index]; }
        }

        internal bool Sorted
        {
            get { return _sorted; }
            set
            {
                _sorted = value;
                Sort();
                OnChanged();
            }
        }

        #endregion

        #region Métodos públicos

        public int Add(object item)
        {
            _items.Add(item);
            Sort();
            OnChanged();
            return _items.IndexOf(item);
        }

        public void AddRange(object[] items)
        {
            _items.AddRange(items);
            Sort();
            OnChanged();
        }

        public void Clear()
        {
            _items.Clear();
            OnChanged();
        }

        public bool Contains(object item)
        {
            return IndexOf(item) >= 0;
        }

        /// <summary>
        /// IndexOf is internal in this stub, unlike DevExpress, where
        /// ComboBoxItemCollection.IndexOf is public.
        /// </summary>
        internal int IndexOf(object item)
        {
            return item == null ? -1 : _items.FindIndex(i => Equals(i, item));
        }

        internal List<object> Items
        {
            get { return _items; }
        }

        #endregion

        #region Métodos privados

        private void Sort()
        {
            if (_sorted)
            {
                _items.Sort((a, b) => string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCultureIgnoreCase));
            }
        }

        private void OnChanged()
        {
            EventHandler handler = Changed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
