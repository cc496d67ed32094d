namespace ExpressionEvaluateClass.Example
{
    public class Program
    {
        /// <summary>
        /// Vypíše hodnotu každého výrazu z příkazové řádky, nebo zprávu o chybě.
        /// </summary>
        public static void Main(string[] args)
        {
            foreach (string argument in args)
            {
                try
                {
                    System.Console.WriteLine(argument + " = " + new EvaluateClass(argument).Evaluate());
                }
                catch (System.Exception e)
                {
                    System.Console.WriteLine(argument + ": " + e.Message);
                }
            }
        }
    }
}
