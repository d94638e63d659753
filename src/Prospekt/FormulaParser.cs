/*
 * Turns infix formula text into a token list in reverse Polish notation. Operator symbols and the
 * two grouping symbols are held as keywords. Tokenize splits the text at the nearest keyword and
 * treats whatever lies between keywords as one operand. Validate checks the placement and balance
 * of parentheses. InfixToReversePolishNotation then reorders the tokens by each Operator's
 * precedence and association. Parse runs these three in order and rewraps any FormatException with
 * the formula text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prospekt
{
    class FormulaParser
    {
        /// <summary>
        /// AddOperator adds to this dictionary, which throws on a repeated symbol.
        /// </summary>
        private Dictionary<string, Operator> operators = new Dictionary<string, Operator>();

        /// <summary>
        /// Every string that splits text during tokenizing. Any token not in this list counts as an
        /// operand.
        /// </summary>
        private List<string> keywords = new List<string>();

        private string leftParenthesis = "(";
        public string LeftParenthesis 
        {
            get
            {
                return leftParenthesis;
            }
            set
            {
                // Swapping the keyword keeps tokenizing consistent. For example, after setting "{"
                // the old "(" is no longer a keyword and stays inside operand text.
                keywords.Remove(leftParenthesis);
                keywords.Add(value);
                leftParenthesis = value;
            }
        }

        private string rightParenthesis = ")";
        public string RightParenthesis
        {
            get
            {
                return rightParenthesis;
            }
            set
            {
                keywords.Remove(rightParenthesis);
                keywords.Add(value);
                rightParenthesis = value;
            }
        }
        #region methods

        public FormulaParser()
        {
            // No operators exist yet at construction, so only the default "(" and ")" are added.
            PopulateKeywords();
        }

        private void PopulateKeywords()
        {
            keywords.Clear();
            foreach (string keySymbol in operators.Keys)
                keywords.Add(keySymbol);
            keywords.Add(leftParenthesis);
            keywords.Add(rightParenthesis);
        }

        public Operator GetOperator(string token)
        {
            if (!IsOperator(token))
            {
                return null;
            }
            return operators[token];
        }

        public void AddOperator(Operator newOperator)
        {
            // If the symbol is already present, Add throws before the keyword is recorded.
            operators.Add(newOperator.Symbol, newOperator);
            keywords.Add(newOperator.Symbol);
        }

        public bool IsOperator(string token)
        {
            return operators.Keys.Contains(token);
        }

        public List<string> Tokenize(string text)
        {
            List<string> tokens = new List<string>();
            //remove whitespaces
            text = text.Replace(" ", "");   

            // Only the space character was removed, so tabs or line breaks stay inside operands.
            // For example, "ab + c" becomes "ab+c" and yields the tokens ab, +, c.
            int index = 0;
            bool hasNext;
            string foundKeyword;
            int foundKeywordIndex;
            string operand;

            while (index < text.Length)
            {
                //try to find closest token (operator or parenthesis)
                hasNext = FindNextKeyword(text, index, out foundKeyword, out foundKeywordIndex);

                if (!hasNext)
                {
                    //no tokens left, add the rest as operand
                    operand = text.Substring(index, text.Length - index);
                    tokens.Add(operand);
                    break;
                }

                //if the index of next token is not current index, operand was found - add it
                if (foundKeywordIndex != index)
                {
                    // Text between the current position and the keyword is one operand, however
                    // many characters it holds.
                    operand = text.Substring(index, foundKeywordIndex - index);
                    tokens.Add(operand);
                }

                //add the token
                tokens.Add(foundKeyword);

                //skip parsed section
                index = foundKeywordIndex + foundKeyword.Length;
            }

            return tokens;
        }
        /// <summary>
        /// Throws FormatException on two operands in a row, an operand or ")" directly before "(",
        /// an operator directly before ")", an operand or "(" directly after ")", a ")" before its
        /// "(", or an unequal count of parentheses. Operator placement is otherwise not checked
        /// here and is caught later by the stack checks in Calculate.
        /// </summary>
        public bool Validate(List<string> tokens)
        {
            // Current nesting depth. It must never go negative and must end at zero.
            int parenthesisCounter = 0;

            for (int i = 0; i < tokens.Count; i++)
            {
                //check if there are two operands next to eachother
                if (i < (tokens.Count - 1) && (IsOperand(tokens[i]) && IsOperand(tokens[i + 1])))
                {
                    throw new FormatException(string.Format("There are two operands next to eachother at positions {0} and {1}", i, i + 1));
                }

                //if its left parenthesis, try validating it
                if (tokens[i] == leftParenthesis)
                {
                    parenthesisCounter++;

                    //if there is token before this parenthesis, test it
                    if (i > 0)
                    {
                        //check if there are operands before left parenthesis
                        if (IsOperand(tokens[i - 1]) || tokens[i - 1] == rightParenthesis)
                            throw new FormatException(string.Format("There is an operand or right parenthesis before left parenthesis at postition: {0}", i));
                    }
                }
                if (tokens[i] == rightParenthesis)
                {
                    parenthesisCounter--;
                    // A negative depth means a ")" appeared before any matching "(", as in ")a(".
                    if (parenthesisCounter < 0)
                        throw new FormatException(string.Format("There is a right parenthesis without its left parenthesis at postition: {0}", i));

                    if (i > 0)
                    {
                        //check if there are operators before parenthesis
                        if (IsOperator(tokens[i - 1]))
                            throw new FormatException(string.Format("There is an operator before right parenthesis at postition: {0}", i));
                    }

                    //if there is token after this parenthesis, test it
                    if (i < (tokens.Count - 1))
                    {
                        //check if there are operands after right parenthesis
                        if (IsOperand(tokens[i + 1]) || tokens[i + 1] == leftParenthesis)
                            throw new FormatException(string.Format("There is an operand or left parenthesis after right parenthesis at postition: {0}", i));
                    }
                }

            }

            //check for correct parenthesis count
            if (parenthesisCounter != 0)
            {
                throw new FormatException("There are unmatched parenthesis in the expression");
            }

            return true;
        }

        public bool IsOperand(string token)
        {
            // Anything not registered as an operator or grouping symbol is an operand.
            return !(keywords.Contains(token));
        }

        #endregion

        #region helper methods
        /// <summary>
        /// Finds the earliest keyword at or after startIndex. When two keywords start at the same
        /// position, the longer one wins; in "a--b" both "-" and "--" start at 1, and "--" is
        /// chosen.
        /// </summary>
        private bool FindNextKeyword(string text, int startIndex, out string foundKeyword, out int foundKeywordIndex)
        {
            foundKeywordIndex = -1;
            foundKeyword = null;
            int index;
            foreach(string keyword in keywords)
            {
                index = text.IndexOf(keyword, startIndex);

                if (index >= 0)
                {
                    if(index < foundKeywordIndex || foundKeywordIndex == -1 || (index == foundKeywordIndex && keyword.Length > foundKeyword.Length))
                    {
                        foundKeywordIndex = index;
                        foundKeyword = keyword;
                    }
                }
            }

            return !(foundKeyword == null);
        }


        public List<string> Parse(string formula)
        {
            try
            {
                List<string> tokens = Tokenize(formula);
                Validate(tokens);
                return InfixToReversePolishNotation(tokens);
            }
            catch (FormatException formatEx)
            {
                // The new exception keeps only the message text and adds the whole formula.
                FormatException newEx = new FormatException(string.Format("Exception in formula '{0}':\n{1}", formula, formatEx.Message));
                throw newEx;
            }
        }

        /// <summary>
        /// Rearranges input list of infix tokens to reverse polish notation 
        /// </summary>
        /// <param name="inputTokens">Infix tokens to be reaaranged</param>
        /// <returns>reaaranged tokens</returns>
        public List<string> InfixToReversePolishNotation(List<string> inputTokens)
        {
            List<string> output = new List<string>();
            Stack<string> operatorStack = new Stack<string>();
            Operator op1;
            Operator op2;
            string delimitLeft;

            foreach(string token in inputTokens)
            {
                //if operator
                if(IsOperator(token))
                {
                    // Stops at a grouping symbol on the stack, so operators never cross an open
                    // parenthesis.
                    while(operatorStack.Count > 0 && IsOperator(operatorStack.Peek()))
                    {
                        op1 = operators[token];
                        op2 = operators[operatorStack.Peek()];

                        // A left-associative operator pops operators of equal or higher
                        // precedence; a right-associative one pops only strictly higher ones. For
                        // "a-b-c", the second "-" pops the first, giving "a b - c -". In "!a&&b",
                        // "&&" (5) pops "!" (10). In "a&&!b", "!" does not pop "&&", so it applies
                        // to b alone.
                        if ((op1.Association == OperatorAssociation.Left
                            && op1.CalculatePrecedence(op2) <= 0)
                            || (op1.Association == OperatorAssociation.Right
                            && op1.CalculatePrecedence(op2) < 0))
                        {
                            output.Add(operatorStack.Pop());
                        }
                        else
                        {
                            break;
                        }
                    }
                    operatorStack.Push(token);
                }
                //else left paretnthesis
                else if(token == leftParenthesis)
                {
                    operatorStack.Push(token);
                }
                //else right parenthesis
                else if(token == rightParenthesis)
                {
                    // Pops up to the matching "(", which is discarded rather than output. Validate
                    // has already ensured a match exists.
                    while(operatorStack.Count > 0)
                    {
                        delimitLeft = operatorStack.Pop();
                        if (delimitLeft == leftParenthesis)
                            break;
                        else
                            output.Add(delimitLeft);
                    }
                }
                else
                {
                    output.Add(token);
                }
            }

            // Operators still waiting after the last token follow in stack order.
            while(operatorStack.Count > 0)
            {
                output.Add(operatorStack.Pop());
            }
            return output;
        }

        #endregion

        enum Association
        {
            Left,
            Right
        }
    }
}
