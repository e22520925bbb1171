/*
 * Operator that is true when the first text contains the second, using the ordinal, case-sensitive
 * matching of String.Contains.
 */
using System;

namespace NorraTo.StringFunctions.Operators
{
  public class Contains : Operator
  {


    protected override string GetName()
    {
      return "Contains";
    }


    public override bool Evaluate(string Parameter1, string Parameter2, StringList Errors)
    {
      return Parameter1.Contains(Parameter2);
    }

  }
}
