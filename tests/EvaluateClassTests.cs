/*
 * xUnit tests run EvaluateClass on sample strings and check four things: values match to 10
 * decimal places, malformed input throws a plain Exception with a fixed message, a negative
 * factorial throws ArgumentOutOfRangeException, and repeated Evaluate calls agree.
 */
namespace ExpressionEvaluateClass.Tests
{
    public class EvaluateClassTests
    {
        /// <summary>
        /// These cases fix precedence and grouping. 8-3-2, 8/4/2 and 2^3^2 all group left, so
        /// 1.5+(2^3)^2 gives 65.5 rather than 1.5+512. A comma also works as a decimal point, 3√8
        /// takes the cube root, and 1/0 yields infinity.
        /// </summary>
        [Xunit.Theory]
        [Xunit.InlineData("2+3*4", 14)]
        [Xunit.InlineData("8-3-2", 3)]
        [Xunit.InlineData("7%4*2", 6)]
        [Xunit.InlineData("8/4/2", 1)]
        [Xunit.InlineData("1,5*2", 3)]
        [Xunit.InlineData("1.5+2^3^2", 65.5)]
        [Xunit.InlineData("3√8*2", 4)]
        [Xunit.InlineData("|2-5|", 3)]
        [Xunit.InlineData("!(5)-!(0)", 119)]
        [Xunit.InlineData("2--3", 5)]
        [Xunit.InlineData("1/0", double.PositiveInfinity)]
        public void Evaluate_GivesValueWithPriority(string expression, double expected)
        {
            Xunit.Assert.Equal(expected, new EvaluateClass(expression).Evaluate(), 10);
        }

        [Xunit.Theory]
        [Xunit.InlineData("")]
        [Xunit.InlineData("1.2.3")]
        [Xunit.InlineData("(1+2)")]
        [Xunit.InlineData("2+")]
        [Xunit.InlineData("-|2|")]
        [Xunit.InlineData("|2-5")]
        [Xunit.InlineData("2 + 3")]
        public void Evaluate_InvalidExpression_Throws(string expression)
        {
            // Assert.Throws matches the exact type, so a derived exception such as FormatException
            // would fail the test.
            System.Exception error = Xunit.Assert.Throws<System.Exception>(() => new EvaluateClass(expression).Evaluate());
            Xunit.Assert.Equal("Neplatný výraz!", error.Message);
        }

        [Xunit.Fact]
        public void Evaluate_NegativeFactorial_Throws()
        {
            Xunit.Assert.Throws<System.ArgumentOutOfRangeException>(() => new EvaluateClass("!(-3)").Evaluate());
        }

        [Xunit.Fact]
        public void Evaluate_Twice_GivesSameValue()
        {
            EvaluateClass evaluator = new EvaluateClass("2+3*4");
            Xunit.Assert.Equal(evaluator.Evaluate(), evaluator.Evaluate());
        }
    }
}
