// Stands in for DevExpress (criteria language parser): the project's own small replacement, not the vendor's code.
// Grammar: or := and (OR and)* ; and := cond (AND cond)* ; cond := '(' or ')' | operand op operand
//          | operand IN '(' operand, ... ')' | operand IN operand ; op := = == <> != < <= > >= LIKE.
// A dangling AND/OR after '(' or before ')', at the start or the end, and empty parentheses are tolerated.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace DevExpress.Data.Filtering
{
    internal sealed class CriteriaParser
    {
        #region Tipos

        private enum TokenKind
        {
            Property,
            Value,
            Operator,
            Keyword,
            OpenParen,
            CloseParen,
            Comma,
            End
        }

        private sealed class Token
        {
            public TokenKind Kind;
            public string Text;
            public object Value;
        }

        #endregion

        #region Atributos

        private readonly List<Token> _tokens;
        private int _position;

        #endregion

        #region Construtor

        private CriteriaParser(string text)
        {
            _tokens = Tokenize(text);
        }

        #endregion

        #region Métodos internos

        internal static CriteriaOperator Parse(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return null;
            }
            CriteriaParser parser = new CriteriaParser(text);
            CriteriaOperator result = parser.ParseOr();
            if (parser.Current.Kind != TokenKind.End)
            {
                throw new FormatException(string.Format("Critério de filtro inválido perto de '{0}': {1}", parser.Current.Text, text));
            }
            return result;
        }

        #endregion

        #region Análise sintática

        private Token Current
        {
            get { return _tokens[_position]; }
        }

        private bool IsKeyword(string keyword)
        {
            return Current.Kind == TokenKind.Keyword && string.Equals(Current.Text, keyword, StringComparison.OrdinalIgnoreCase);
        }

        private bool AtGroupEnd
        {
            get { return Current.Kind == TokenKind.End || Current.Kind == TokenKind.CloseParen; }
        }

        private CriteriaOperator ParseOr()
        {
            while (IsKeyword("AND") || IsKeyword("OR"))
            {
                _position++;
            }
            if (AtGroupEnd)
            {
                return null;
            }
            List<CriteriaOperator> operands = new List<CriteriaOperator>();
            AddOperand(operands, ParseAnd());
            while (IsKeyword("OR"))
            {
                _position++;
                if (AtGroupEnd)
                {
                    break;
                }
                AddOperand(operands, ParseAnd());
            }
            return MakeGroup(GroupOperatorType.Or, operands);
        }

        private CriteriaOperator ParseAnd()
        {
            List<CriteriaOperator> operands = new List<CriteriaOperator>();
            AddOperand(operands, ParseCondition());
            while (IsKeyword("AND"))
            {
                _position++;
                if (AtGroupEnd || IsKeyword("OR"))
                {
                    break;
                }
                AddOperand(operands, ParseCondition());
            }
            return MakeGroup(GroupOperatorType.And, operands);
        }

        private static void AddOperand(List<CriteriaOperator> operands, CriteriaOperator operand)
        {
            if (!ReferenceEquals(operand, null))
            {
                operands.Add(operand);
            }
        }

        private static CriteriaOperator MakeGroup(GroupOperatorType type, List<CriteriaOperator> operands)
        {
            if (operands.Count == 0)
            {
                return null;
            }
            if (operands.Count == 1)
            {
                return operands[0];
            }
            return new GroupOperator(type, operands);
        }

        private CriteriaOperator ParseCondition()
        {
            if (Current.Kind == TokenKind.OpenParen)
            {
                _position++;
                CriteriaOperator inner = AtGroupEnd ? null : ParseOr();
                Expect(TokenKind.CloseParen);
                return inner;
            }

            CriteriaOperator left = ParseOperand();
            if (IsKeyword("IN"))
            {
                _position++;
                List<CriteriaOperator> values = new List<CriteriaOperator>();
                if (Current.Kind == TokenKind.OpenParen)
                {
                    _position++;
                    while (Current.Kind != TokenKind.CloseParen)
                    {
                        values.Add(ParseOperand());
                        if (Current.Kind == TokenKind.Comma)
                        {
                            _position++;
                        }
                        else
                        {
                            break;
                        }
                    }
                    Expect(TokenKind.CloseParen);
                }
                else
                {
                    values.Add(ParseOperand());
                }
                return new InOperator(left, values);
            }

            BinaryOperatorType type;
            if (IsKeyword("LIKE"))
            {
                type = BinaryOperatorType.Like;
            }
            else if (Current.Kind == TokenKind.Operator)
            {
                type = OperatorType(Current.Text);
            }
            else
            {
                throw new FormatException(string.Format("Operador esperado perto de '{0}'.", Current.Text));
            }
            _position++;
            return new BinaryOperator(left, ParseOperand(), type);
        }

        private static BinaryOperatorType OperatorType(string text)
        {
            switch (text)
            {
                case "=":
                case "==":
                    return BinaryOperatorType.Equal;
                case "<>":
                case "!=":
                    return BinaryOperatorType.NotEqual;
                case "<":
                    return BinaryOperatorType.Less;
                case "<=":
                    return BinaryOperatorType.LessOrEqual;
                case ">":
                    return BinaryOperatorType.Greater;
                default:
                    return BinaryOperatorType.GreaterOrEqual;
            }
        }

        private CriteriaOperator ParseOperand()
        {
            Token token = Current;
            if (token.Kind == TokenKind.Property)
            {
                _position++;
                return new OperandProperty(token.Text);
            }
            if (token.Kind == TokenKind.Value)
            {
                _position++;
                return new OperandValue(token.Value);
            }
            throw new FormatException(string.Format("Operando esperado perto de '{0}'.", token.Text));
        }

        private void Expect(TokenKind kind)
        {
            if (Current.Kind != kind)
            {
                throw new FormatException(string.Format("'{0}' esperado perto de '{1}'.", kind, Current.Text));
            }
            _position++;
        }

        #endregion

        #region Análise léxica

        private static readonly string[] Keywords = { "AND", "OR", "LIKE", "IN" };

        private static List<Token> Tokenize(string text)
        {
            List<Token> tokens = new List<Token>();
            int i = 0;
            while (i < text.Length)
            {
                char c = text[i];
                if (char.IsWhiteSpace(c))
                {
                    i++;
                }
                else if (c == '[')
                {
                    int end = text.IndexOf(']', i + 1);
                    if (end < 0)
                    {
                        throw new FormatException("']' esperado: " + text);
                    }
                    tokens.Add(new Token { Kind = TokenKind.Property, Text = text.Substring(i + 1, end - i - 1).Trim() });
                    i = end + 1;
                }
                else if (c == '\'')
                {
                    StringBuilder sb = new StringBuilder();
                    i++;
                    while (true)
                    {
                        if (i >= text.Length)
                        {
                            throw new FormatException("Texto sem aspas de fechamento: " + text);
                        }
                        if (text[i] == '\'')
                        {
                            if (i + 1 < text.Length && text[i + 1] == '\'')
                            {
                                sb.Append('\'');
                                i += 2;
                                continue;
                            }
                            i++;
                            break;
                        }
                        sb.Append(text[i]);
                        i++;
                    }
                    tokens.Add(new Token { Kind = TokenKind.Value, Text = sb.ToString(), Value = sb.ToString() });
                }
                else if (c == '#')
                {
                    int end = text.IndexOf('#', i + 1);
                    if (end < 0)
                    {
                        throw new FormatException("'#' esperado: " + text);
                    }
                    string date = text.Substring(i + 1, end - i - 1);
                    tokens.Add(new Token { Kind = TokenKind.Value, Text = date, Value = DateTime.Parse(date, CultureInfo.InvariantCulture) });
                    i = end + 1;
                }
                else if (c == '(' || c == ')' || c == ',')
                {
                    tokens.Add(new Token { Kind = c == '(' ? TokenKind.OpenParen : c == ')' ? TokenKind.CloseParen : TokenKind.Comma, Text = c.ToString() });
                    i++;
                }
                else if (c == '=' || c == '<' || c == '>' || c == '!')
                {
                    string op = c.ToString();
                    if (i + 1 < text.Length && (text[i + 1] == '=' || (c == '<' && text[i + 1] == '>')))
                    {
                        op += text[i + 1];
                    }
                    tokens.Add(new Token { Kind = TokenKind.Operator, Text = op });
                    i += op.Length;
                }
                else if (char.IsDigit(c) || ((c == '-' || c == '.') && i + 1 < text.Length && char.IsDigit(text[i + 1])))
                {
                    int start = i;
                    i++;
                    while (i < text.Length && (char.IsDigit(text[i]) || text[i] == '.'))
                    {
                        i++;
                    }
                    string number = text.Substring(start, i - start);
                    object value;
                    int intValue;
                    if (int.TryParse(number, NumberStyles.Integer, CultureInfo.InvariantCulture, out intValue))
                    {
                        value = intValue;
                    }
                    else
                    {
                        // Here a fractional literal such as 1.5 becomes decimal, whereas
                        // DevExpress reads an unsuffixed fractional literal as double.
                        value = decimal.Parse(number, NumberStyles.Number, CultureInfo.InvariantCulture);
                    }
                    tokens.Add(new Token { Kind = TokenKind.Value, Text = number, Value = value });
                }
                else if (char.IsLetter(c) || c == '_')
                {
                    int start = i;
                    while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '_' || text[i] == '.'))
                    {
                        i++;
                    }
                    string word = text.Substring(start, i - start);
                    string upper = word.ToUpperInvariant();
                    if (Array.IndexOf(Keywords, upper) >= 0)
                    {
                        tokens.Add(new Token { Kind = TokenKind.Keyword, Text = upper });
                    }
                    else if (upper == "TRUE" || upper == "FALSE")
                    {
                        tokens.Add(new Token { Kind = TokenKind.Value, Text = word, Value = upper == "TRUE" });
                    }
                    else if (upper == "NULL")
                    {
                        tokens.Add(new Token { Kind = TokenKind.Value, Text = word, Value = null });
                    }
                    else
                    {
                        // Any other word, including Not, Is or Between, becomes a property name in
                        // this stub. In the DevExpress criteria language these are operators, so
                        // criteria such as "[A] Is Null" or "Not [A] = 1" fail here with a
                        // FormatException ("Operador esperado").
                        tokens.Add(new Token { Kind = TokenKind.Property, Text = word });
                    }
                }
                else
                {
                    // Characters outside this grammar, such as + * / or ?, stop parsing with a
                    // FormatException here. DevExpress accepts arithmetic operators and ?
                    // parameters in criteria text.
                    throw new FormatException(string.Format("Caractere inesperado '{0}' no critério: {1}", c, text));
                }
            }
            tokens.Add(new Token { Kind = TokenKind.End, Text = "<fim>" });
            return tokens;
        }

        #endregion
    }
}
