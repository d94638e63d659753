/*
 * Evaluates a true/false formula whose operands are comparison statements or the literals true and
 * false. Braces group terms, so round parentheses and arithmetic inside a comparison stay part of
 * the operand text. The operators ||, && and ^ share precedence 5 and are left-associative, so
 * mixed chains are evaluated left to right. The ! operator is unary and binds tighter. Each other
 * operand is parsed once into a Statement, cached by its text, and evaluated through the numeric
 * translator.
 */
using System;
using System.Collections.Generic;

namespace Prospekt
{
    class BooleanExpression : Expression<Boolean>
    {
        /// <summary>
        /// Cache keyed by the exact operand text. A Statement is built on first use and reused by
        /// later Calculate calls on this instance.
        /// </summary>
        Dictionary<string, Statement> statements = new Dictionary<string, Statement>();

        public BooleanExpression(String expressionText)
            : base(expressionText)
        {

        }

        protected override List<Operator> GetOperators()
        {
            // Because the three binary operators have equal precedence, "a||b&&c" evaluates as
            // "{a||b}&&c". Braces are needed to group otherwise.
            return new List<Operator>
            {
                new Operator(OperatorAssociation.Left, 5, "||"),
                new Operator(OperatorAssociation.Left, 5, "&&"),
                new Operator(OperatorAssociation.Left, 5, "^"),
                new Operator(OperatorAssociation.Right, 10, "!", true)
            };
        }

        protected override bool DoBinaryOperation(string operation, bool operand1, bool operand2)
        {
            switch (operation)
            {
                case "||":
                    return operand1 || operand2;
                case "&&":
                    return operand1 && operand2;
                case "^":
                    return operand1 ^ operand2;
                default:
                    throw new Exception("Operation not supported: " + operation);
            }
        }

        protected override bool DoUrnaryOperation(string operation, bool operand)
        {
            switch (operation)
            {
                case "!":
                    return !operand;
                default:
                    throw new Exception("Operation not supported: " + operation);
            }
        }

        public bool Calculate(Func<String, decimal> translator)
        {
            // The lambda returns bool, so this resolves to the base Calculate. Each operand token
            // reaches StringToBool together with the numeric translator.
            return Calculate(x => StringToBool(translator, x));
        }

        protected bool StringToBool(Func<string, decimal> translator, string symbol)
        {
            // The literal check ignores case, so "TRUE" or "False" never become a Statement.
            if (symbol.ToLower() == "true") return true;
            else if (symbol.ToLower() == "false") return false;

            // Only the first sight of a symbol builds a Statement. That is also when a malformed
            // comparison throws.
            if (!statements.ContainsKey(symbol))
            {
                statements[symbol] = new Statement(symbol);
            }
            return statements[symbol].Evaluate(translator);
        }

        #region Hide FormulaParser complexity

        protected override string GetLeftParenthesis()
        {
            // "{" and "}" are this parser's grouping keywords. "(" and ")" are not keywords here,
            // so "(a+b)>c" stays one operand and its parentheses are handled by
            // MathematicalExpression.
            return "{";
        }
        protected override string GetRightParenthesis()
        {
            return "}";
        }

        #endregion
    }
}
