/*
 * Base for operators that compare decimal values: Evaluate parses both texts and passes them to
 * the subclass's EvaluateNumbers.
 */
namespace NorraTo.StringFunctions.Operators
{
  public abstract class NumbersOperator : Operator
  {
    public abstract bool EvaluateNumbers(decimal Parameter1, decimal Parameter2, StringList Errors);

    public override bool Evaluate(string Parameter1, string Parameter2, StringList Errors)
    {
      decimal Number1;
      decimal Number2;
      if (decimal.TryParse(Parameter1, out Number1) && decimal.TryParse(Parameter2, out Number2))
      {
        return EvaluateNumbers(Number1, Number2, Errors);
      }
      // If either text fails to parse, an error naming the operator is recorded and false is
      // returned.
      Errors.Add("\"" + Name + "\" operator requires two numbers");
      return false;
    }
  }
}
