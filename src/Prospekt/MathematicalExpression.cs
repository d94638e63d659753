/*
 * Evaluates decimal arithmetic with round parentheses for grouping. It supports "+" and "-" at
 * precedence 5, "*", "/" and "%" at 10, and "--" as unary negation at 15. Calculate turns each
 * operand into a value through the translator the caller passes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prospekt
{
    class MathematicalExpression : Expression<decimal>
    {
        public MathematicalExpression(String expressionText)
            : base(expressionText)
        {
        }

        protected override List<Operator> GetOperators()
        {
            // Negation is written "--x". When "--" and "-" start at the same place, the tokenizer
            // prefers the longer keyword, so "-" is always read as binary subtraction.
            return new List<Operator>
            {
                new Operator(OperatorAssociation.Left, 5, "+"),
                new Operator(OperatorAssociation.Left, 5, "-"),
                new Operator(OperatorAssociation.Left, 10, "/"),
                new Operator(OperatorAssociation.Left, 10, "%"),
                new Operator(OperatorAssociation.Left, 10, "*"),
                new Operator(OperatorAssociation.Right, 15, "--", true)
            };
        }

        protected override decimal DoBinaryOperation(string operation, decimal operand1, decimal operand2)
        {
            switch (operation)
            {
                case "+":
                    return operand1 + operand2;
                case "-":
                    return operand1 - operand2;
                case "/":
                    // Decimal division or remainder by zero throws DivideByZeroException.
                    return operand1 / operand2;
                case "%":
                    return operand1 % operand2;
                case "*":
                    return operand1 * operand2;
            }
            throw new Exception("Unknown operand " + operation);
        }

        protected override decimal DoUrnaryOperation(string operation, decimal operand)
        {
            switch (operation)
            {
                case "--":
                    return -1 * operand;
            }
            throw new Exception("Unknown operand " + operation);
        }

        #region Hide complexity from FormulaParser
        protected override string GetLeftParenthesis()
        {
            // These match the parser's default symbols, so the keyword list ends up with the same
            // grouping pair.
            return "(";
        }

        protected override string GetRightParenthesis()
        {
            return ")";
        }
                   
        #endregion
    }
}
