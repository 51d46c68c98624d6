// Stands in for DevExpress (DevExpress.XtraTreeList.Columns.TreeListColumn): the project's own small replacement,
// not the vendor's code. Declared only (two orphan fields); no TreeList exists.
using System.ComponentModel;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn : Component
    {
    }
}
