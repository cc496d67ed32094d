/*
 * Static double helpers for the basic operators, power and absolute value, plus a factorial that
 * rejects negative input.
 */
namespace CalculationLibrary
{
    public static class Calculations
    {
        public static double Sum(double x, double y)
        {
            return x + y;
        }
        public static double Subtract(double x, double y)
        {
            return x - y;
        }
        public static double Multiply(double x, double y)
        {
            return x * y;
        }
        public static double Divide(double x, double y)
        {
            // Division follows IEEE rules and does not throw: 1/0 gives positive infinity and 0/0
            // gives NaN.
            return x / y;
        }
        public static double Modulo(double x, double y)
        {
            // The result keeps the dividend's sign, so -7 % 4 is -3.
            return x % y;
        }
        public static double Power(double x, double y)
        {
            return System.Math.Pow(x, y);
        }
        public static double Abs(double x)
        {
            return System.Math.Abs(x);
        }
        /// <summary>
        /// Vrací faktoriál celého nezáporného čísla n.
        /// </summary>
        public static double Fact(double n)
        {
            if (n < 0)
                throw new System.ArgumentOutOfRangeException(nameof(n));
            // Starting at 1 makes 0! and 1! return 1, and a fractional n such as 3.5 multiplies
            // only up to 3, giving 6.
            double result = 1;
            // Beyond 170! the double is infinite, so the loop stops there.
            for (int i = 2; i <= n && !double.IsInfinity(result); i++)
                result *= i;
            return result;
        }
    }
}
