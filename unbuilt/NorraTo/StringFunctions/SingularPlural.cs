/*
 * Chooses singular or plural wording for an integer count through StringHelper.ToSingularPlural,
 * with "item" and "items" as the default words.
 */
namespace NorraTo.StringFunctions
{
  public class SingularPlural : Function
  {
    protected override string GetName()
    {
      return "SingularPlural";
    }


    public override string GetFunctionDescription()
    {
      return "Returns text based on whether the specified number is other than 1";
    }


    public override void ValidateParameterCount(out int Min, out int Max)
    {
      Min = 1;
      Max = 3;
    }


    public override void GetHelperParameterDescriptions(StringList Parameters)
    {
      Parameters.Add("Number");
      Parameters.Add("[Singular]");
      Parameters.Add("[Plural]");
    }


    public override string  Evaluate(StringList Parameters, StringList Errors)
    {
      int Number;
      // Number must be an integer, so "2.5" fails and yields an empty string.
      if (ValidateIntParameter(Parameters, 0, Errors, out Number))
      {
        string Singular = "item";
        // The defaults apply only when fewer parameters are given; an explicit empty string is
        // kept as it is.
        if (Parameters.Count >= 2) Singular = Parameters[1];
        string Plural = "items";
        if (Parameters.Count >= 3) Plural = Parameters[2];
        return StringHelper.ToSingularPlural(Number, Singular, Plural);
      }
      return "";       
    }

  }
}
