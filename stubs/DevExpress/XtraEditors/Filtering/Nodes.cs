// Stands in for DevExpress (DevExpress.XtraEditors.Filtering node tree): the project's own small replacement,
// not the vendor's code. A filter is a tree of GroupNode (And/Or over SubNodes) and ClauseNode
// ([FirstOperand] Operation AdditionalOperands); a nested GroupNode is a pair of brackets.
using System.Collections.Generic;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;

namespace DevExpress.XtraEditors.Filtering
{
    public abstract class Node : INode
    {
        internal Node(FilterTreeNodeModel model)
        {
            Model = model;
        }

        public FilterTreeNodeModel Model { get; private set; }

        public GroupNode ParentNode { get; internal set; }
    }

    public class GroupNode : Node
    {
        private readonly List<INode> _subNodes = new List<INode>();

        internal GroupNode(FilterTreeNodeModel model, GroupType nodeType)
            : base(model)
        {
            NodeType = nodeType;
        }

        public GroupType NodeType { get; set; }

        public IList<INode> SubNodes
        {
            get { return _subNodes; }
        }
    }

    public class ClauseNode : Node
    {
        private readonly List<CriteriaOperator> _additionalOperands = new List<CriteriaOperator>();

        internal ClauseNode(FilterTreeNodeModel model, ClauseType operation, OperandProperty firstOperand)
            : base(model)
        {
            Operation = operation;
            FirstOperand = firstOperand;
        }

        public ClauseType Operation { get; set; }

        public OperandProperty FirstOperand { get; set; }

        public List<CriteriaOperator> AdditionalOperands
        {
            get { return _additionalOperands; }
        }
    }

    public class FilterTreeNodeModel
    {
        #region Atributos

        private readonly FilterControl _owner;
        private CriteriaOperator _treeCriteria;
        private Node _rootNode;

        #endregion

        internal FilterTreeNodeModel(FilterControl owner)
        {
            _owner = owner;
        }

        // The owner FilterControl's current criteria as a node tree (the root is a GroupNode).
        public Node RootNode
        {
            get
            {
                CriteriaOperator criteria = _owner.FilterCriteria;
                if (_rootNode == null || !ReferenceEquals(criteria, _treeCriteria))
                {
                    _treeCriteria = criteria;
                    _rootNode = (Node)CriteriaToTreeProcessor.GetTree(new FilterControlNodesFactory(this), criteria, null);
                }
                return _rootNode;
            }
        }
    }

    public class FilterControlNodesFactory : INodesFactory
    {
        private readonly FilterTreeNodeModel _model;

        public FilterControlNodesFactory(FilterTreeNodeModel model)
        {
            _model = model;
        }

        public INode Create(GroupType type, ICollection<INode> subNodes)
        {
            GroupNode group = new GroupNode(_model, type);
            if (subNodes != null)
            {
                foreach (INode subNode in subNodes)
                {
                    Node node = subNode as Node;
                    if (node != null)
                    {
                        node.ParentNode = group;
                    }
                    group.SubNodes.Add(subNode);
                }
            }
            return group;
        }

        public INode Create(ClauseType type, OperandProperty firstOperand, ICollection<CriteriaOperator> operands)
        {
            ClauseNode clause = new ClauseNode(_model, type, firstOperand);
            if (operands != null)
            {
                clause.AdditionalOperands.AddRange(operands);
            }
            return clause;
        }
    }
}
