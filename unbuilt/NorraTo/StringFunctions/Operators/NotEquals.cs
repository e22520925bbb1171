/*
 * Operator "!=" that is true when the texts differ under ordinal comparison, so "a" and "A" count
 * as different.
 */
namespace NorraTo.StringFunctions.Operators
{
  public class NotEquals : Operator
  {
    protected override string GetName()
    {
      return "!=";
    }


    public override bool Evaluate(string Parameter1, string Parameter2, StringList Errors)
    {
      return Parameter1 != Parameter2;
    }

  }
}
