/*
 * Replaces occurrences of one text with another via StringHelper.ReplaceAll. Exactly three
 * parameters are required, and they are passed through unchanged with no validation here.
 */
namespace NorraTo.StringFunctions
{
  public class Replace : Function
  {
    protected override string GetName()
    {
      return "Replace";
    }


    public override string GetFunctionDescription()
    {
      return "Returns the value with parts replaced with something else";
    }


    public override void ValidateParameterCount(out int Min, out int Max)
    {
      Min = 3;
      Max = 3;
    }


    public override void GetHelperParameterDescriptions(StringList Parameters)
    {
      Parameters.Add("Text");
      Parameters.Add("ReplaceText");
      Parameters.Add("ReplaceWith");
    }


    public override string  Evaluate(StringList Parameters, StringList Errors)
    {
      string Text = Parameters[0];
      string ReplaceText = Parameters[1];
      string ReplaceWith = Parameters[2];
      // The result depends wholly on ReplaceAll, and this method adds nothing to Errors.
      return StringHelper.ReplaceAll(Text, ReplaceText, ReplaceWith);
    }

  }
}
