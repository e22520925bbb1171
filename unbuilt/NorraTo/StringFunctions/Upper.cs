/*
 * Upper-cases the single text parameter with String.ToUpper, which follows the current culture's
 * casing rules.
 */
using System;

namespace NorraTo.StringFunctions
{
  public class Upper : SingleTextParameter
  {
    protected override string GetName()
    {
      return "Upper";
    }


    public override string GetFunctionDescription()
    {
      return "Returns the specified value in upper case letters";
    }


    protected override string EvaluateText(string Text, StringList Errors)
    {
      return Text.ToUpper();
    }

  }
}
