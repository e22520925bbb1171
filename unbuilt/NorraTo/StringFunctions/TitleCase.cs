/*
 * Upper-cases the first letter of the single text parameter via StringHelper.ToUpperFirstOnly; the
 * one-parameter rules come from SingleTextParameter.
 */
namespace NorraTo.StringFunctions
{
  public class TitleCase : SingleTextParameter
  {
    protected override string GetName()
    {
      return "TitleCase";
    }


    public override string GetFunctionDescription()
    {
      return "Returns the specified value with the first letter as upper case";
    }


    protected override string EvaluateText(string Text, StringList Errors)
    {
      return StringHelper.ToUpperFirstOnly(Text);
    }

  }
}
