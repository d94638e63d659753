/*
 * Generic base for formulas whose values are of type T. The constructor asks the subclass for its
 * operators and grouping symbols, configures a FormulaParser with them, and converts the text once
 * into reverse Polish notation. Calculate walks that token list with a stack. Each operand token
 * goes to a caller-supplied translator, and each operator goes to the subclass's DoBinaryOperation
 * or DoUrnaryOperation. The overrides run from the base constructor, before the subclass
 * constructor body.
 */
using Prospekt;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prospekt
{
    abstract class Expression<T>
    {        
        FormulaParser parser;
        protected List<Operator> supportedOperators;

        protected string formulaText;
        protected List<string> reversePolishNotation;

        #region abstract methods
        protected abstract string GetLeftParenthesis();
        protected abstract string GetRightParenthesis();
        protected abstract T DoBinaryOperation(string operation, T operand1, T operand2);
        protected abstract T DoUrnaryOperation(string operation, T operand);
        protected abstract List<Operator> GetOperators();
        #endregion

        public Expression(string formulaText)
        {
            // Must run before parsing, since the parser is created and configured here.
            SetParserParameters();
            this.formulaText = formulaText;
            // Any syntax error is thrown from the constructor as a FormatException that includes
            // the formula text.
            reversePolishNotation = parser.Parse(formulaText);
        }

        private void SetParserParameters()
        {
            supportedOperators = GetOperators();

            parser = new FormulaParser();
            foreach(Operator op in supportedOperators)
            {
                parser.AddOperator(op);
            }
            parser.LeftParenthesis = GetLeftParenthesis();
            parser.RightParenthesis = GetRightParenthesis();
        }

        public T Calculate(Func<string, T> translator)
        {
            Stack<T> intermediateResult = new Stack<T>();
            T operationResult;
            Operator operation;
            T operand;

            foreach (string token in reversePolishNotation)
            {
                operation = parser.GetOperator(token);
                if (operation != null)
                {
                    if(intermediateResult.Count < 1)
                    {
                        throw new FormatException("Parsing error: " + formulaText);
                    }
                    operand = intermediateResult.Pop();
                    if(operation.IsUrnary)
                    {
                        operationResult = DoUrnaryOperation(token, operand);
                    }
                    else
                    {
                        if (intermediateResult.Count < 1)
                        {
                            throw new FormatException("Parsing error: " + formulaText);
                        }
                        // The value popped first is the right operand. For the list "a b -", b is
                        // popped first, then a, giving a - b.
                        operationResult = DoBinaryOperation(token, intermediateResult.Pop(), operand);
                    }
                }
                else
                {
                    // The translator is called at each occurrence of an operand, so a symbol that
                    // appears twice is resolved twice.
                    operationResult = translator(token);
                }
                intermediateResult.Push(operationResult);
            }

            // A valid list leaves exactly one value. Empty text yields no tokens and an empty
            // stack, which fails here.
            if(intermediateResult.Count != 1)
            {
                throw new FormatException("Parsing error: " + formulaText);
            }
            return intermediateResult.Pop();
        }
    }
}
