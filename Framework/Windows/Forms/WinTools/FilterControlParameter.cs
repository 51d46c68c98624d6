/*
 * Turns a filter criteria into a flat ParameterList. GetParameterList rebuilds the criteria as a
 * group tree, and AddGroup walks it depth first, writing each clause and wrapping each nested
 * group in parenthesis entries. Every entry carries the connector to the sibling that follows, and
 * the last sibling carries None. Values are converted to the column's type when a dictionary is
 * given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.XtraEditors.Filtering;
using Zallavel.Software.Framework.BaseClasses;

namespace Zallavel.Software.Framework.Windows.Forms.WinTools
{
    /// <summary>
    /// Converte o filtro do editor de filtros (árvore de condições) na lista de parâmetros dos filtros da extração:
    /// um grupo interno vira ParenthesesLeft ... ParenthesesRight; a condição entre irmãos é a do grupo (AND/OR).
    /// </summary>
    public class FilterControlParameter
    {
        readonly FilterTreeNodeModel _model;
        readonly CriteriaOperator _criteria;
        readonly PWDictionaryTableInfo _dictionary;

        /// <summary>
        /// Without a dictionary, ConvertValue passes every value through unchanged.
        /// </summary>
        public FilterControlParameter(FilterTreeNodeModel model, CriteriaOperator criteria)
            : this(model, criteria, null)
        {
        }

        public FilterControlParameter(FilterTreeNodeModel model, CriteriaOperator criteria, PWDictionaryTableInfo dictionary)
        {
            _model = model;
            _criteria = criteria;
            _dictionary = dictionary;
        }

        public ParameterList GetParameterList()
        {
            ParameterList parameters = new ParameterList();
            // No criteria means no filter, and the result is an empty list.
            if (ReferenceEquals(_criteria, null))
                return parameters;
            GroupNode root = (GroupNode)CriteriaToTreeProcessor.GetTree(new FilterControlNodesFactory(_model), _criteria, null);
            AddGroup(parameters, root);
            return parameters;
        }

        void AddGroup(ParameterList parameters, GroupNode group)
        {
            // Any group type other than Or links its members with AND.
            Condition condition = group.NodeType == GroupType.Or ? Condition.OR : Condition.AND;
            for (int i = 0; i < group.SubNodes.Count; i++)
            {
                // Only the last member gets None, so no connector trails a group. Example for A
                // AND (B OR C): A/AND, "("/None, B/OR, C/None, ")"/None.
                Condition next = i < group.SubNodes.Count - 1 ? condition : Condition.None;
                GroupNode subGroup = group.SubNodes[i] as GroupNode;
                if (subGroup != null)
                {
                    // The opening parenthesis carries None; the link to the next sibling goes on
                    // the closing parenthesis instead.
                    parameters.Add(new ParameterInfo { Operation = Operator.ParenthesesLeft, Value = "(", Condition = Condition.None });
                    AddGroup(parameters, subGroup);
                    parameters.Add(new ParameterInfo { Operation = Operator.ParenthesesRight, Value = ")", Condition = next });
                }
                else
                    AddClause(parameters, (ClauseNode)group.SubNodes[i], next);
            }
        }

        void AddClause(ParameterList parameters, ClauseNode clause, Condition next)
        {
            string name = clause.FirstOperand.PropertyName;
            // Only constant operands are taken as values, each converted by ConvertValue for this
            // clause's property name.
            List<object> values = clause.AdditionalOperands.OfType<OperandValue>().Select(v => ConvertValue(name, v.Value)).ToList();
            // AnyOf expands to one In entry per value, linked by AND, and only the last takes the
            // group's connector. Example: AnyOf(1, 2, 3) followed by OR gives In 1/AND, In 2/AND,
            // In 3/OR. With no values, nothing is added.
            if (clause.Operation == ClauseType.AnyOf)
            {
                for (int i = 0; i < values.Count; i++)
                    parameters.Add(new ParameterInfo(name) { Operation = Operator.In, Value = values[i], Condition = i < values.Count - 1 ? Condition.AND : next });
                return;
            }
            // Other clauses use the first value, or null when the clause has no constant operand.
            parameters.Add(new ParameterInfo(name) { Operation = GetOperator(clause.Operation), Value = values.FirstOrDefault(), Condition = next });
        }

        static Operator GetOperator(ClauseType operation)
        {
            switch (operation)
            {
                case ClauseType.DoesNotEqual:
                    return Operator.Different;
                case ClauseType.Greater:
                    return Operator.GreaterThan;
                case ClauseType.GreaterOrEqual:
                    return Operator.GreaterThanEqual;
                case ClauseType.Less:
                    return Operator.LessThan;
                case ClauseType.LessOrEqual:
                    return Operator.LessThanEqual;
                case ClauseType.Like:
                    return Operator.Like;
                // Equals and every clause type not listed above, Between and Contains included,
                // become Equal.
                default:
                    return Operator.Equal;
            }
        }

        /// <summary>
        /// Com o dicionário de dados, o valor é convertido para o tipo do campo (ex.: System.DateTime).
        /// </summary>
        object ConvertValue(string name, object value)
        {
            // A column matches either as "Table.Column" or as the bare column name, ignoring case;
            // the first match wins.
            PWDictionaryColumnInfo column = _dictionary == null ? null
                : _dictionary.FirstOrDefault(c => string.Equals(c.TableName + "." + c.ColumnName, name, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(c.ColumnName, name, StringComparison.OrdinalIgnoreCase));
            // The value is returned unchanged when there is no dictionary, no matching column or
            // type name, or when the value is null or renders as an empty string.
            if (column == null || value == null || string.IsNullOrEmpty(column.SystemType) || value.ToString() == string.Empty)
                return value;
            // Type.GetType with throwOnError set throws for an unresolvable type name, and
            // ChangeType throws when the value can't be converted.
            return Convert.ChangeType(value, Type.GetType(column.SystemType, true));
        }
    }
}
