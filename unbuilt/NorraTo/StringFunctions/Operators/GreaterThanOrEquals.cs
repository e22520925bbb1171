/*
 * Operator ">=" on decimal values parsed by NumbersOperator, so "2.0" >= "2" is true because both
 * parse to the same value.
 */
namespace NorraTo.StringFunctions.Operators
{
  public class GreaterThanOrEquals : NumbersOperator
  {
    protected override string GetName()
    {
      return ">=";
    }


    public override bool EvaluateNumbers(decimal Parameter1, decimal Parameter2, NorraTo.StringList Errors)
    {
      return (Parameter1 >= Parameter2);
    }

  }
}
