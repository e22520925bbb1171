/*
 * Lower-cases the single text parameter with String.ToLower, which follows the current culture's
 * casing rules.
 */
using System;

namespace NorraTo.StringFunctions
{
  public class Lower : SingleTextParameter
  {
    protected override string GetName()
    {
      return "Lower";
    }


    public override string GetFunctionDescription()
    {
      return "Returns the specified value in lower case letters";
    }


    protected override string EvaluateText(string Text, StringList Errors)
    {
      return Text.ToLower();
    }

  }
}
