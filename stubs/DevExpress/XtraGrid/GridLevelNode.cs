// Stands in for DevExpress (grid level tree): the project's own small replacement, not the vendor's code.
// GridControl.LevelTree is the main view's level; each child node names a relation (RelationName: a list property
// of the parent row, or a DataRelation) and the pattern view shown for it (LevelTemplate).
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class GridLevelNode
    {
        private readonly GridLevelNodeCollection _nodes;

        public GridLevelNode()
        {
            _nodes = new GridLevelNodeCollection(this);
        }

        public string RelationName { get; set; }

        public BaseView LevelTemplate { get; set; }

        public GridLevelNodeCollection Nodes
        {
            get { return _nodes; }
        }

        internal GridLevelNode Parent { get; set; }

        internal GridControl GridControl
        {
            get
            {
                GridLevelNode node = this;
                while (node.Parent != null)
                {
                    node = node.Parent;
                }
                GridLevelTree tree = node as GridLevelTree;
                return tree == null ? null : tree.Owner;
            }
        }

        // Pattern used when the node has no LevelTemplate: columns come from the first detail row.
        internal Views.Grid.GridView AutoTemplate { get; set; }
    }

    public class GridLevelTree : GridLevelNode
    {
        internal GridLevelTree(GridControl owner)
        {
            Owner = owner;
        }

        internal GridControl Owner { get; private set; }
    }

    public class GridLevelNodeCollection
    {
        private readonly List<GridLevelNode> _nodes = new List<GridLevelNode>();
        private readonly GridLevelNode _owner;

        internal GridLevelNodeCollection(GridLevelNode owner)
        {
            _owner = owner;
        }

        internal int Count
        {
            get { return _nodes.Count; }
        }

        internal GridLevelNode this[int index]
        {
            get { return _nodes[index]; }
        }

        public void AddRange(GridLevelNode[] nodes)
        {
            foreach (GridLevelNode node in nodes)
            {
                node.Parent = _owner;
                _nodes.Add(node);
            }
            GridControl grid = _owner.GridControl;
            if (grid != null)
            {
                grid.OnStructureChanged();
            }
        }
    }
}
