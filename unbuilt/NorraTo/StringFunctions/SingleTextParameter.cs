/*
 * Base for functions that take exactly one text parameter; Evaluate passes it straight to the
 * subclass's EvaluateText along with the error list.
 */
namespace NorraTo.StringFunctions
{
  public abstract class SingleTextParameter : Function
  {    


    protected abstract string EvaluateText(string Text, StringList Errors);


#region Methods

    public override void ValidateParameterCount(out int Min, out int Max)
    {
      Min = 1;
      Max = 1;
    }


    public override void GetHelperParameterDescriptions(StringList Parameters)
    {
      Parameters.Add("Text");
    }


    public override string Evaluate(StringList Parameters, StringList Errors)
    {
      string Text = Parameters[0];
      // No conversion or check happens before the subclass sees the text.
      return EvaluateText(Text, Errors);
    }
#endregion
  }
}
