/*
 * Strips leading and trailing text with String.Trim, which removes all white-space characters such
 * as tabs and line breaks, not only spaces.
 */
using System;

namespace NorraTo.StringFunctions
{
  public class Trim : SingleTextParameter
  {
    protected override string GetName()
    {
      return "Trim";
    }


    public override string GetFunctionDescription()
    {
      return "Returns the specified value with all leading and trailing spaces removed";
    }


    protected override string EvaluateText(string Text, StringList Errors)
    {
      return Text.Trim();
    }

  }
}
