// Stands in for DevExpress (DevExpress.Data.Filtering criteria objects): the project's own small replacement,
// not the vendor's code. Only the operators the filter strings of the code use: = <> < <= > >= Like In, And/Or.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace DevExpress.Data.Filtering
{
    /// <summary>
    /// Only comparisons and Like are declared here, whereas the DevExpress enum also has arithmetic
    /// and bitwise operator types, so criteria using those cannot be represented.
    /// </summary>
    public enum BinaryOperatorType
    {
        Equal,
        NotEqual,
        Greater,
        Less,
        LessOrEqual,
        GreaterOrEqual,
        Like
    }

    public enum GroupOperatorType
    {
        And,
        Or
    }

    public abstract class CriteriaOperator
    {
        #region Métodos públicos

        /// <summary>
        /// DevExpress also has Parse overloads that take values for ? placeholders. This stub has
        /// only the string form, and its tokenizer rejects '?'.
        /// </summary>
        public static CriteriaOperator Parse(string criteria)
        {
            return CriteriaParser.Parse(criteria);
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            Format(sb);
            return sb.ToString();
        }

        #endregion

        #region Métodos internos

        internal abstract void Format(StringBuilder sb);

        #endregion
    }

    public class OperandProperty : CriteriaOperator
    {
        public OperandProperty(string propertyName)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; set; }

        internal override void Format(StringBuilder sb)
        {
            sb.Append('[').Append(PropertyName).Append(']');
        }
    }

    public class OperandValue : CriteriaOperator
    {
        public OperandValue(object value)
        {
            Value = value;
        }

        public object Value { get; set; }

        internal override void Format(StringBuilder sb)
        {
            object value = Value;
            if (value == null || value is DBNull)
            {
                sb.Append("null");
            }
            else if (value is string)
            {
                sb.Append('\'').Append(((string)value).Replace("'", "''")).Append('\'');
            }
            else if (value is bool)
            {
                sb.Append((bool)value ? "True" : "False");
            }
            else if (value is DateTime)
            {
                sb.Append('#').Append(((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)).Append('#');
            }
            else if (value is Enum)
            {
                sb.Append(Convert.ToInt64(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture));
            }
            else if (value is IConvertible && CriteriaEvaluator.IsNumeric(value))
            {
                sb.Append(Convert.ToString(value, CultureInfo.InvariantCulture));
            }
            else
            {
                sb.Append('\'').Append(value.ToString().Replace("'", "''")).Append('\'');
            }
        }
    }

    public class BinaryOperator : CriteriaOperator
    {
        public BinaryOperator(CriteriaOperator leftOperand, CriteriaOperator rightOperand, BinaryOperatorType operatorType)
        {
            LeftOperand = leftOperand;
            RightOperand = rightOperand;
            OperatorType = operatorType;
        }

        public CriteriaOperator LeftOperand { get; set; }

        public CriteriaOperator RightOperand { get; set; }

        public BinaryOperatorType OperatorType { get; set; }

        internal static string OperatorText(BinaryOperatorType type)
        {
            switch (type)
            {
                case BinaryOperatorType.Equal: return "=";
                case BinaryOperatorType.NotEqual: return "<>";
                case BinaryOperatorType.Greater: return ">";
                case BinaryOperatorType.Less: return "<";
                case BinaryOperatorType.LessOrEqual: return "<=";
                case BinaryOperatorType.GreaterOrEqual: return ">=";
                default: return "Like";
            }
        }

        internal override void Format(StringBuilder sb)
        {
            FormatOperand(sb, LeftOperand);
            sb.Append(' ').Append(OperatorText(OperatorType)).Append(' ');
            FormatOperand(sb, RightOperand);
        }

        internal static void FormatOperand(StringBuilder sb, CriteriaOperator operand)
        {
            if (operand == null)
            {
                sb.Append("null");
            }
            else if (operand is GroupOperator)
            {
                sb.Append('(');
                operand.Format(sb);
                sb.Append(')');
            }
            else
            {
                operand.Format(sb);
            }
        }
    }

    public class GroupOperator : CriteriaOperator
    {
        private readonly List<CriteriaOperator> _operands;

        public GroupOperator(GroupOperatorType operatorType, IEnumerable<CriteriaOperator> operands)
        {
            OperatorType = operatorType;
            _operands = new List<CriteriaOperator>(operands ?? new CriteriaOperator[0]);
        }

        public GroupOperatorType OperatorType { get; set; }

        public List<CriteriaOperator> Operands
        {
            get { return _operands; }
        }

        internal override void Format(StringBuilder sb)
        {
            string separator = OperatorType == GroupOperatorType.And ? " And " : " Or ";
            for (int i = 0; i < _operands.Count; i++)
            {
                if (i > 0)
                {
                    sb.Append(separator);
                }
                BinaryOperator.FormatOperand(sb, _operands[i]);
            }
        }
    }

    public class InOperator : CriteriaOperator
    {
        private readonly List<CriteriaOperator> _operands;

        public InOperator(CriteriaOperator leftOperand, IEnumerable<CriteriaOperator> operands)
        {
            LeftOperand = leftOperand;
            _operands = new List<CriteriaOperator>(operands ?? new CriteriaOperator[0]);
        }

        public CriteriaOperator LeftOperand { get; set; }

        public List<CriteriaOperator> Operands
        {
            get { return _operands; }
        }

        internal override void Format(StringBuilder sb)
        {
            BinaryOperator.FormatOperand(sb, LeftOperand);
            sb.Append(" In (");
            for (int i = 0; i < _operands.Count; i++)
            {
                if (i > 0)
                {
                    sb.Append(", ");
                }
                BinaryOperator.FormatOperand(sb, _operands[i]);
            }
            sb.Append(')');
        }
    }

    public static class CriteriaToWhereClauseHelper
    {
        // The criteria text is written in the DataView.RowFilter dialect ([Field], quoted strings with '', #dates#).
        public static string GetDataSetWhere(CriteriaOperator criteria)
        {
            return ReferenceEquals(criteria, null) ? string.Empty : criteria.ToString();
        }
    }
}
