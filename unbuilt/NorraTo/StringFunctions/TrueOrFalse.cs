/*
 * Turns text into a boolean with StringHelper.ToBool, then writes that boolean back as "True" or
 * "False" through StringHelper.ToString.
 */
namespace NorraTo.StringFunctions
{
  public class TrueOrFalse : SingleTextParameter
  {
    protected override string GetName()
    {
      return "TrueOrFalse";
    }


    public override string GetFunctionDescription()
    {
      return "Returns the specified value as either True or False";
    }


    protected override string EvaluateText(string Text, StringList Errors)
    {
      return StringHelper.ToString(StringHelper.ToBool(Text), "True", "False");
    }

  }
}
