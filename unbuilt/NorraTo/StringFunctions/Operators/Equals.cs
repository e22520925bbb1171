/*
 * Operator "=" that is true only when both texts are identical under ordinal, case-sensitive
 * string equality.
 */
namespace NorraTo.StringFunctions.Operators
{
  public class Equals : Operator
  {
    protected override string GetName()
    {
      return "=";
    }


    public override bool Evaluate(string Parameter1, string Parameter2, StringList Errors)
    {
      return Parameter1 == Parameter2;
    }

  }
}
