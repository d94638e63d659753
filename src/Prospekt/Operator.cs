/*
 * Holds one operator's symbol, precedence, association and whether it takes a single operand.
 * FormulaParser uses the symbol to split text and uses precedence and association to order tokens.
 * Expression.Calculate uses IsUrnary to decide whether to pop one value or two.
 */
namespace Prospekt
{
    class Operator
    {
        private OperatorAssociation association;
        public OperatorAssociation Association
        {
            get
            {
                return association;
            }
            set
            {
                association = value;
            }
        }

        private int precedence;
        public int Precedence
        {
            get
            {
                return precedence;
            }
            set
            {
                precedence = value;
            }
        }

        private string symbol;
        public string Symbol
        {
            get
            {
                return symbol;
            }
            set
            {
                symbol = value;
            }
        }

        /// <summary>
        /// When true, Calculate pops one value and calls DoUrnaryOperation instead of the binary
        /// form.
        /// </summary>
        private bool urnary;
        public bool IsUrnary
        {
            get
            {
                return urnary;
            }
            set
            {
                urnary = value;
            }
        }

        #region constructors
        /// <summary>
        /// Operators built with this form are binary.
        /// </summary>
        public Operator(OperatorAssociation association, int precedence, string symbol)
            : this(association, precedence, symbol, false)
        {
        }
        public Operator(OperatorAssociation association, int precedence, string symbol, bool urnary)
        {
            this.association = association;
            this.precedence = precedence;
            this.symbol = symbol;
            this.urnary = urnary;
        }
        #endregion

        #region methods

        /// <summary>
        /// Compares two Operator objects
        /// </summary>
        /// <param name="compareOperator">operator to compare to</param>
        /// <returns>negative number if precedence of the other operator is greater.
        /// 0 if operators are of equal precedence,
        /// Positive number if precedence of the other operator is lesser.</returns>
        public int CalculatePrecedence(Operator compareOperator)
        {
            // Plain subtraction of the two precedences. For example, "*" (10) against "+" (5)
            // gives 5, so "*" binds tighter.
            return this.precedence - compareOperator.precedence;
        }

        #endregion

    }
}
