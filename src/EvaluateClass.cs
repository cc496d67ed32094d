namespace ExpressionEvaluateClass
{
    public class EvaluateClass
    {
        /// <summary>
        /// Shared read cursor into expression; each Get method starts reading at pos and leaves it
        /// just past what it consumed, so its caller sees the next operator.
        /// </summary>
        private int pos; // Pozice na aktuálním znaku.
        private string expression;
        public EvaluateClass(string expression)
        {
            // Commas become dots so a decimal written as "2,5" parses with the invariant culture
            // in GetNumber.
            expression = expression.Replace(",", "."); // Nahrazeni u dekadickeho cisla.
            this.expression = expression;
        }
        public double Evaluate()
        {
            // Resetting the cursor lets Evaluate run again on the same instance.
            pos = 0;
            double result = GetPlusMinus();
            // Input left over after a whole expression (a space, a bracket) makes it invalid.
            if (pos < expression.Length)
                throw new System.Exception("Neplatný výraz!");
            return result;
        }
        /// <summary>
        /// Vrací hodnotu součtu argumentů s ohledem na prioritu operací.
        /// </summary>
        private double GetPlusMinus()
        {
            // Lowest precedence level; the loop folds operands left to right, so "8-3-2" gives
            // (8-3)-2 = 3.
            double x = GetMulDiv();

            while (pos < expression.Length)
            {
                char op = expression[pos];
                if (op != '+' && op != '-')
                    break;
                pos++;
                double y = GetMulDiv();
                if (op == '+')
                    x = CalculationLibrary.Calculations.Sum(x, y);
                else
                    x = CalculationLibrary.Calculations.Subtract(x, y);
            }

            return x;
        }
        /// <summary>
        /// Vrací hodnotu argumentů otestována na operační znaky vyšší priority (dělení, násobení, zbytek po dělení).
        /// </summary>
        private double GetMulDiv()
        {
            double x = GetPowerSqrt();
            while (pos < expression.Length)
            {
                char op = expression[pos];
                // Any other character ends this level and is left for the caller, e.g. '+' goes
                // back to GetPlusMinus.
                if (op != '*' && op != '/' && op != '%')
                    break;
                pos++;
                double y = GetPowerSqrt();
                switch (op)
                {
                    case '*':
                        x = CalculationLibrary.Calculations.Multiply(x, y);
                        break;
                    case '/':
                        x = CalculationLibrary.Calculations.Divide(x, y);
                        break;
                    case '%':
                        x = CalculationLibrary.Calculations.Modulo(x, y);
                        break;
                }
            }
            return x;
        }
        private double GetPowerSqrt()
        {
            double x = GetFunctions();
            while (pos < expression.Length)
            {
                char op = expression[pos];
                // Highest binary level; '^' also folds left, so "2^3^2" is (2^3)^2 = 64.
                if (op != '^' && op != '\u221A')
                    break;
                pos++;
                double y = GetFunctions();
                // For the root sign the left operand is the degree and the right one the radicand:
                // "2√9" is Power(9, 1/2) = 3.
                if (op == '^')
                    x = CalculationLibrary.Calculations.Power(x, y);
                else
                    x = CalculationLibrary.Calculations.Power(y, 1 / x);
            }
            return x;
        }
        private double GetFunctions()
        {
            // The text between bars is a full nested expression, so "|2-5|" gives Abs(-3) = 3.
            if (expression.Substring(pos).StartsWith("|"))
            {
                pos += 1;
                double x = GetPlusMinus();
                if (pos < expression.Length && expression[pos] == '|')
                {
                    pos += 1;
                    return CalculationLibrary.Calculations.Abs(x);
                }
            }
            if (expression.Substring(pos).StartsWith("!("))
            {
                pos += 2;
                double x = GetPlusMinus();
                if (pos < expression.Length && expression[pos] == ')')
                {
                    pos++;
                    // Convert.ToInt32 rounds the argument to the nearest integer first, so
                    // "!(4.4)" computes the factorial of 4.
                    return CalculationLibrary.Calculations.Fact(System.Convert.ToInt32(x));
                }
            }
            // Anything else, including a bracket without '!', has to be a number.
            return GetNumber();
        }
        private double GetNumber()
        {
            string value = "";
            // A leading minus is taken as the sign; in "5--3" GetPlusMinus consumes the first '-'
            // as the operator, this reads -3, and the result is 8.
            if (pos < expression.Length && expression[pos] == '-')
            {
                value += "-";
                pos++;
            }
            while (pos < expression.Length && (char.IsDigit(expression[pos]) || expression[pos] == '.'))
            {
                value += expression[pos];
                pos++;
            }
            // An empty or malformed value such as "-" or "1.2.3" fails parsing and throws the same
            // error as leftover input.
            if (double.TryParse(value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out double result))
                return result;
            else
                throw new System.Exception("Neplatný výraz!");
        }
    }
}
