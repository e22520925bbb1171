/*
 * Returns a substring given a 1-based start and a length.
 */
namespace NorraTo.StringFunctions
{
  public class Part : Function
  {


    protected override string GetName()
    {
      return "Part";
    }


    public override string GetFunctionDescription()
    {
      return "Returns a part of the supplied text";
    }


    public override void ValidateParameterCount(out int Min, out int Max)
    {
      Min = 3;
      Max = 3;
    }


    public override void GetHelperParameterDescriptions(StringList Parameters)
    {
      Parameters.Add("Text");
      Parameters.Add("Start");
      Parameters.Add("Length");
    }


    public override string Evaluate(StringList Parameters, StringList Errors)
    {
      string Text = Parameters[0];
      int FStart;
      // A Start that is not an integer returns null rather than an empty string.
      if (!ValidateIntParameter(Parameters, 1, Errors, out FStart)) return null;
      if (FStart >= 1)
      {
        // Converts the start to a 0-based index; for "Hello", 2, 3 the substring starts at index 1
        // and gives "ell".
        FStart -= 1;
        int FLength;
        if (!ValidateIntParameter(Parameters, 2, Errors, out FLength)) return null;        
        // A start beyond the last character gives an empty string; Limit is given 0 and the number
        // of characters left after the start as bounds.
        if (FStart <= Text.Length - 1) return Text.Substring(FStart, MathHelper.Limit(FLength, 0, Text.Length - FStart));
        return "";
      }
      Errors.Add("Start must be at least 1");
      return "";
    }

  }
}
