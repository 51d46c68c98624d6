// Stands in for DevExpress (unbound checked list items): the project's own small replacement, not the vendor's code.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    public class CheckedListBoxItemCollection
    {
        internal sealed class Entry
        {
            public object Value;
            public string Description;
            public CheckState State;
            public bool Enabled;
        }

        private readonly List<Entry> _entries = new List<Entry>();

        internal event EventHandler Changed;

        public int Add(object value, string description, CheckState checkState, bool enabled)
        {
            _entries.Add(new Entry { Value = value, Description = description, State = checkState, Enabled = enabled });
            EventHandler handler = Changed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
            return _entries.Count - 1;
        }

        internal List<Entry> Entries
        {
            get { return _entries; }
        }
    }
}
