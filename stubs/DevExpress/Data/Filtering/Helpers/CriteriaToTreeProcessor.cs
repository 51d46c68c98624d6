// Stands in for DevExpress (DevExpress.Data.Filtering.Helpers): the project's own small replacement,
// not the vendor's code. Turns a criteria into the FilterControl's node tree through a nodes factory.
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.Data.Filtering.Helpers
{
    public enum FilterColumnClauseClass
    {
        Generic,
        Lookup,
        DateTime,
        String
    }

    /// <summary>
    /// DevExpress's GroupType also has NotAnd and NotOr; this stub has only And and Or, so negated
    /// groups cannot be represented.
    /// </summary>
    public enum GroupType
    {
        And,
        Or
    }

    /// <summary>
    /// DevExpress's ClauseType also has values such as Between, Contains, BeginsWith, IsNull and
    /// NoneOf; this stub has only these eight.
    /// </summary>
    public enum ClauseType
    {
        Equals,
        DoesNotEqual,
        Greater,
        GreaterOrEqual,
        Less,
        LessOrEqual,
        Like,
        AnyOf
    }

    public interface INode
    {
    }

    public interface INodesFactory
    {
        INode Create(GroupType type, ICollection<INode> subNodes);

        INode Create(ClauseType type, OperandProperty firstOperand, ICollection<CriteriaOperator> operands);
    }

    public static class CriteriaToTreeProcessor
    {
        #region Métodos públicos

        // The root is always a group (an And group around a single clause, an empty And group for no criteria).
        // Clause operands are the criteria's own OperandValue objects: changing a Value changes the criteria.
        public static INode GetTree(INodesFactory nodesFactory, CriteriaOperator criteria, ICollection skippedCriteria)
        {
            INode node = Build(nodesFactory, criteria, skippedCriteria as IList);
            if (criteria is GroupOperator && node != null)
            {
                return node;
            }
            List<INode> subNodes = new List<INode>();
            if (node != null)
            {
                subNodes.Add(node);
            }
            return nodesFactory.Create(GroupType.And, subNodes);
        }

        #endregion

        #region Métodos privados

        private static INode Build(INodesFactory factory, CriteriaOperator criteria, IList skipped)
        {
            GroupOperator group = criteria as GroupOperator;
            if (group != null)
            {
                List<INode> subNodes = new List<INode>();
                foreach (CriteriaOperator operand in group.Operands)
                {
                    INode subNode = Build(factory, operand, skipped);
                    if (subNode != null)
                    {
                        subNodes.Add(subNode);
                    }
                }
                return factory.Create(group.OperatorType == GroupOperatorType.And ? GroupType.And : GroupType.Or, subNodes);
            }

            BinaryOperator binary = criteria as BinaryOperator;
            if (binary != null)
            {
                OperandProperty property = binary.LeftOperand as OperandProperty;
                CriteriaOperator value = binary.RightOperand;
                BinaryOperatorType type = binary.OperatorType;
                if (property == null && binary.RightOperand is OperandProperty)
                {
                    property = (OperandProperty)binary.RightOperand;
                    value = binary.LeftOperand;
                    type = Mirror(type);
                }
                if (property != null)
                {
                    return factory.Create(ToClauseType(type), property, new List<CriteriaOperator> { value });
                }
            }

            InOperator inOperator = criteria as InOperator;
            if (inOperator != null && inOperator.LeftOperand is OperandProperty)
            {
                return factory.Create(ClauseType.AnyOf, (OperandProperty)inOperator.LeftOperand, new List<CriteriaOperator>(inOperator.Operands));
            }

            // Between, Not, function calls and any other criteria this stub does not map end up in
            // skipped with no node, where DevExpress builds clauses for several of them.
            if (!ReferenceEquals(criteria, null) && skipped != null && !skipped.IsReadOnly)
            {
                skipped.Add(criteria);
            }
            return null;
        }

        private static BinaryOperatorType Mirror(BinaryOperatorType type)
        {
            switch (type)
            {
                case BinaryOperatorType.Less: return BinaryOperatorType.Greater;
                case BinaryOperatorType.Greater: return BinaryOperatorType.Less;
                case BinaryOperatorType.LessOrEqual: return BinaryOperatorType.GreaterOrEqual;
                case BinaryOperatorType.GreaterOrEqual: return BinaryOperatorType.LessOrEqual;
                default: return type;
            }
        }

        private static ClauseType ToClauseType(BinaryOperatorType type)
        {
            switch (type)
            {
                case BinaryOperatorType.Equal: return ClauseType.Equals;
                case BinaryOperatorType.NotEqual: return ClauseType.DoesNotEqual;
                case BinaryOperatorType.Greater: return ClauseType.Greater;
                case BinaryOperatorType.GreaterOrEqual: return ClauseType.GreaterOrEqual;
                case BinaryOperatorType.Less: return ClauseType.Less;
                case BinaryOperatorType.LessOrEqual: return ClauseType.LessOrEqual;
                default: return ClauseType.Like;
            }
        }

        #endregion
    }
}
