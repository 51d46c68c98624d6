// Stands in for DevExpress (in-memory criteria evaluation): the project's own small replacement, not the vendor's code.
// Evaluates a criteria on one row, the row's values being read by property name. Strings compare without case.
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace DevExpress.Data.Filtering
{
    internal static class CriteriaEvaluator
    {
        internal static bool Fit(CriteriaOperator criteria, Func<string, object> getValue)
        {
            if (ReferenceEquals(criteria, null))
            {
                return true;
            }

            GroupOperator group = criteria as GroupOperator;
            if (group != null)
            {
                if (group.Operands.Count == 0)
                {
                    return true;
                }
                foreach (CriteriaOperator operand in group.Operands)
                {
                    bool fit = Fit(operand, getValue);
                    if (group.OperatorType == GroupOperatorType.And && !fit)
                    {
                        return false;
                    }
                    if (group.OperatorType == GroupOperatorType.Or && fit)
                    {
                        return true;
                    }
                }
                return group.OperatorType == GroupOperatorType.And;
            }

            BinaryOperator binary = criteria as BinaryOperator;
            if (binary != null)
            {
                object left = Evaluate(binary.LeftOperand, getValue);
                object right = Evaluate(binary.RightOperand, getValue);
                if (binary.OperatorType == BinaryOperatorType.Like)
                {
                    return left != null && right != null && Like(left.ToString(), right.ToString());
                }
                int? comparison = Compare(left, right);
                switch (binary.OperatorType)
                {
                    case BinaryOperatorType.Equal: return comparison == 0;
                    case BinaryOperatorType.NotEqual: return comparison != 0;
                    case BinaryOperatorType.Less: return comparison < 0;
                    case BinaryOperatorType.LessOrEqual: return comparison <= 0;
                    case BinaryOperatorType.Greater: return comparison > 0;
                    default: return comparison >= 0;
                }
            }

            InOperator inOperator = criteria as InOperator;
            if (inOperator != null)
            {
                object left = Evaluate(inOperator.LeftOperand, getValue);
                foreach (CriteriaOperator operand in inOperator.Operands)
                {
                    if (Compare(left, Evaluate(operand, getValue)) == 0)
                    {
                        return true;
                    }
                }
                return false;
            }

            // A criteria that is not a group, binary or In operator, such as a UnaryOperator (Not,
            // IsNull), a BetweenOperator or a FunctionOperator, goes through Evaluate, which gives
            // null for it, so no row ever fits in this stub, whereas DevExpress evaluates these
            // operators.
            object single = Evaluate(criteria, getValue);
            return single is bool && (bool)single;
        }

        internal static bool IsNumeric(object value)
        {
            switch (Type.GetTypeCode(value.GetType()))
            {
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    return true;
                default:
                    return false;
            }
        }

        private static object Evaluate(CriteriaOperator operand, Func<string, object> getValue)
        {
            OperandProperty property = operand as OperandProperty;
            if (property != null)
            {
                object value = getValue(property.PropertyName);
                return value is DBNull ? null : value;
            }
            OperandValue constant = operand as OperandValue;
            if (constant != null)
            {
                return constant.Value is DBNull ? null : constant.Value;
            }
            // Any operand other than a property or a constant, such as a function or a nested
            // operator, yields null here instead of the value DevExpress would compute for it, so
            // comparisons against it follow the null rules of Compare.
            return null;
        }

        // null when the values cannot be ordered (one of them is null and the other is not).
        private static int? Compare(object left, object right)
        {
            if (left == null || right == null)
            {
                return left == null && right == null ? 0 : (int?)null;
            }
            if (left is Enum)
            {
                left = Convert.ToInt64(left, CultureInfo.InvariantCulture);
            }
            if (right is Enum)
            {
                right = Convert.ToInt64(right, CultureInfo.InvariantCulture);
            }
            decimal leftNumber;
            decimal rightNumber;
            if ((IsNumeric(left) || IsNumeric(right)) && TryNumber(left, out leftNumber) && TryNumber(right, out rightNumber))
            {
                return leftNumber.CompareTo(rightNumber);
            }
            if (left is DateTime || right is DateTime)
            {
                DateTime leftDate;
                DateTime rightDate;
                if (TryDate(left, out leftDate) && TryDate(right, out rightDate))
                {
                    return leftDate.CompareTo(rightDate);
                }
            }
            if (left is bool || right is bool)
            {
                return string.Compare(left.ToString(), right.ToString(), StringComparison.OrdinalIgnoreCase);
            }
            return string.Compare(left.ToString(), right.ToString(), StringComparison.CurrentCultureIgnoreCase);
        }

        private static bool TryNumber(object value, out decimal number)
        {
            if (IsNumeric(value))
            {
                try
                {
                    number = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
                    return true;
                }
                catch (OverflowException)
                {
                    number = 0;
                    return false;
                }
            }
            return decimal.TryParse(value.ToString(), NumberStyles.Number, CultureInfo.InvariantCulture, out number)
                || decimal.TryParse(value.ToString(), NumberStyles.Number, CultureInfo.CurrentCulture, out number);
        }

        private static bool TryDate(object value, out DateTime date)
        {
            if (value is DateTime)
            {
                date = (DateTime)value;
                return true;
            }
            return DateTime.TryParse(value.ToString(), CultureInfo.CurrentCulture, DateTimeStyles.None, out date);
        }

        private static bool Like(string value, string pattern)
        {
            StringBuilder regex = new StringBuilder("^");
            foreach (char c in pattern)
            {
                if (c == '%')
                {
                    regex.Append(".*");
                }
                else if (c == '_')
                {
                    regex.Append('.');
                }
                else
                {
                    regex.Append(Regex.Escape(c.ToString()));
                }
            }
            regex.Append('$');
            return Regex.IsMatch(value, regex.ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
        }
    }
}
