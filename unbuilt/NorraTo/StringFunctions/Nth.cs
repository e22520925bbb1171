/*
 * Formats a number with its ordinal suffix through MathHelper.Nth; the parsing and the
 * one-parameter rule come from SingleNumberParameter.
 */
namespace NorraTo.StringFunctions
{
  public class Nth : SingleNumberParameter
  {
    protected override string GetName()
    {
      return "Nth";
    }


    public override string GetFunctionDescription()
    {
      return "Returns a number with a suffix for the position (for example, 1st)";
    }


    protected override string EvaluateNumber(decimal Number, StringList Errors)
    {
      return MathHelper.Nth(Number);
    }

  }
}
