/*
 * Turns text into a boolean with StringHelper.ToBool and formats the result as yes or no text
 * through StringHelper.ToYesNo.
 */
namespace NorraTo.StringFunctions
{
  public class YesOrNo : SingleTextParameter
  {
    protected override string GetName()
    {
      return "YesOrNo";
    }


    public override string GetFunctionDescription()
    {
      return "Returns the specified value as either Yes or No";
    }


    protected override string EvaluateText(string Text, StringList Errors)
    {
      return StringHelper.ToYesNo(StringHelper.ToBool(Text));
    }

  }
}
