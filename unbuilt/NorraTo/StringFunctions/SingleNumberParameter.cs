/*
 * Base for one-parameter functions that need a number: Evaluate parses the text as a decimal and
 * hands it to the subclass's EvaluateNumber.
 */
namespace NorraTo.StringFunctions
{
  public abstract class SingleNumberParameter : Function
  {


    protected abstract string EvaluateNumber(decimal Number, StringList Errors);


#region Methods

    public override void ValidateParameterCount(out int Min, out int Max)
    {
      Min = 1;
      Max = 1;
    }


    public override void GetHelperParameterDescriptions(StringList Parameters)
    {
      Parameters.Add("Number");
    }


    public override string Evaluate(StringList Parameters, StringList Errors)
    {
      string Text = Parameters[0];
      decimal Number;
      if (decimal.TryParse(Text, out Number)) return EvaluateNumber(Number, Errors);
      // Unparseable text is quoted in the error, and an empty string is returned without calling
      // EvaluateNumber.
      Errors.Add("\"" + Text + "\" is not a valid number");
      return "";
    }
#endregion
  }
}
