/*
 * Repeats text a given number of times through StringHelper.Repeat.
 */
namespace NorraTo.StringFunctions
{
  public class Repeat : Function
  {
    protected override string GetName()
    {
      return "Repeat";
    }


    public override string GetFunctionDescription()
    {
      return "Returns a value repeated a specified number of times";
    }


    public override void ValidateParameterCount(out int Min, out int Max)
    {
      Min = 2;
      Max = 2;
    }


    public override void GetHelperParameterDescriptions(StringList Parameters)
    {
      Parameters.Add("Text");
      Parameters.Add("Count");
    }


    public override string  Evaluate(StringList Parameters, StringList Errors)
    {
      string Text = Parameters[0];
      int Count;
      // Count must pass the integer check; when it does not, an empty string is returned and
      // Repeat is never called.
      if (ValidateIntParameter(Parameters, 1, Errors, out Count)) return StringHelper.Repeat(Text, Count);
      return "";
    }

  }
}
