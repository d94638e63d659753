/*
 * Parses a single comparison such as "a+b>=c" into an operator and two MathematicalExpressions.
 * Evaluate computes both sides with the caller's translator and compares the decimals.
 * FindOperator picks exactly one comparison operator and rejects text that appears to hold more
 * than one. The constructor then splits the text around that operator.
 */
using System;
using System.Collections.Generic;

namespace Prospekt
{
    class Statement
    {
        private MathematicalExpression leftSideExpression;
        private MathematicalExpression rightSideExpression;
        private string statementOperator;

        /// <summary>
        /// "=&gt;" and "=&lt;" are accepted as aliases of "&gt;=" and "&lt;=".
        /// </summary>
        List<string> operators = new List<string> { "==", "!=", ">=", "=>", ">", "<=", "=<", "<" };

        public Statement(string statementText)
        {
            statementOperator = FindOperator(statementText);

            //split statement text into two blocks one left and one right side of the operator
            string[] sections = statementText.Split(statementOperator.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            // Split uses each character of the operator as a separator, and empty pieces are
            // dropped. So "a>=b" splits on '>' and '=' into "a" and "b". A side that itself
            // contains one of those characters yields extra pieces and is rejected here.
            if(sections.Length != 2)
            {
                throw new Exception("There can be only one operator in a statement: " + statementText);
            }

            // Both sides are parsed now, so arithmetic syntax errors surface when the Statement is
            // constructed.
            leftSideExpression = new MathematicalExpression(sections[0]);
            rightSideExpression = new MathematicalExpression(sections[1]);
        }

        public bool Evaluate(Func<string, decimal> translator)
        {
            // Both sides are always evaluated before comparing, so translator failures on either
            // side propagate.
            decimal leftSideResult = leftSideExpression.Calculate(translator);
            decimal rightSideResult = rightSideExpression.Calculate(translator);

            return DoComparison(statementOperator, leftSideResult, rightSideResult);
        }

        private bool DoComparison(string statementOperator, decimal leftSideResult, decimal rightSideResult)
        {
            switch (statementOperator)
            {
                case "==":
                    return leftSideResult == rightSideResult;
                case "!=":
                    return leftSideResult != rightSideResult;
                case ">=":
                case "=>":
                    return leftSideResult >= rightSideResult;
                case ">":
                    return leftSideResult > rightSideResult;
                case "<=":
                case "=<":
                    return leftSideResult <= rightSideResult;
                case "<":
                    return leftSideResult < rightSideResult;
                default:
                    throw new Exception("Unknown operator: " + statementOperator);
            }
        }

        /// <summary>
        /// Only the first occurrence of each operator is located. When two are found, the one
        /// containing the other wins. If neither contains the other, the text is rejected.
        /// </summary>
        private string FindOperator(string statementText)
        {
            string foundOperator = null;
            int operatorPosition = -1;
            int position;

            foreach (string op in operators)
            {
                //if operator is included in the statement
                position = statementText.IndexOf(op);
                if (position > -1)
                {
                    //if this operator is not the first one found (if there is another operator, but it is earlier in the text(string), exception is going to be thrown because of splitting being too complex that case
                    if (foundOperator != null)
                    {
                        // The difference in start positions, together with the sign of the
                        // difference in end positions, tells whether one match lies inside the
                        // other.
                        int operatorDistance = position - operatorPosition;
                        int lengthBalance = Math.Sign(operatorDistance + op.Length - foundOperator.Length);
                        // Same-sign start and end offsets mean the matches overlap only partly or
                        // are separate. For "a>b<c", ">" is at 1 and "<" at 3: distance 2, balance
                        // +1, so it throws.
                        if (operatorDistance * lengthBalance > 0)
                        {
                            throw new Exception("There can be only one operator in a statement: " + statementText);
                        }
                        // The new operator lies inside the one already kept. For "a>=b", ">" at 1
                        // sits within ">=" at 1, so ">=" is kept.
                        if (operatorDistance >= 0 && lengthBalance <= 0) continue;//ako već postoji sa istom pozicijom, podaj prednost većem do operatora
                    }

                    foundOperator = op;
                    operatorPosition = position;
                }
            }

            if (foundOperator == null)
            {
                throw new Exception("There are no operators in a statement: " + statementText);
            }

            return foundOperator;
        }



    }
}
