/*
 * Describes query filters: each ParameterInfo pairs a name and a value with an Operator and the
 * Condition linking it to the next filter, and ParameterList keeps them in insertion order.
 * Lookups by name ignore case.
 */
using System;
using System.Collections.Generic;

namespace Zallavel.Software.Framework.BaseClasses
{
    public enum Operator
    {
        Equal,
        Different,
        LessThan,
        LessThanEqual,
        GreaterThan,
        GreaterThanEqual,
        Like,
        In,
        OpenParenthesis,
        CloseParenthesis,
        OpenBracket,
        CloseBracket,
        ParenthesesLeft,
        ParenthesesRight
    }

    public enum Condition
    {
        Undefined,
        And,
        AND,
        OR,
        None
    }

    [Serializable]
    public class ParameterInfo
    {
        /// <summary>
        /// Name stays null; Operation and Condition default to their first members, Equal and
        /// Undefined.
        /// </summary>
        public ParameterInfo()
        {
        }

        public ParameterInfo(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        public object Value { get; set; }

        public Operator Operation { get; set; }

        public Condition Condition { get; set; }
    }

    /// <summary>
    /// Lista de filtros (nome, operador, valor e condição com o filtro seguinte).
    /// </summary>
    [Serializable]
    public class ParameterList : List<ParameterInfo>
    {
        public void AddParameter(string name, Operator operation, object value)
        {
            // The short overload uses Condition.AND, the upper-case member, which is a different
            // value from Condition.And.
            AddParameter(name, operation, value, Condition.AND);
        }

        public void AddParameter(string name, Operator operation, object value, Condition condition)
        {
            Add(new ParameterInfo(name) { Operation = operation, Value = value, Condition = condition });
        }

        public ParameterInfo FindParameter(string name)
        {
            // Returns the first case-insensitive match, or null when no filter has that name;
            // AddParameter does not stop duplicates.
            return Find(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        }
    }
}
