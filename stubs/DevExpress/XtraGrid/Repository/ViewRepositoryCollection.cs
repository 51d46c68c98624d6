// Stands in for DevExpress (DevExpress.XtraGrid.Repository.ViewRepositoryCollection): the project's own small
// replacement, not the vendor's code. The views a GridControl owns (main view and level patterns).
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Repository
{
    public class ViewRepositoryCollection
    {
        private readonly List<BaseView> _views = new List<BaseView>();
        private readonly GridControl _gridControl;

        internal ViewRepositoryCollection(GridControl gridControl)
        {
            _gridControl = gridControl;
        }

        public void AddRange(BaseView[] views)
        {
            foreach (BaseView view in views)
            {
                _views.Add(view);
                view.GridControl = _gridControl;
            }
        }
    }
}
