/*
 * Picks one of two result strings by looking up a comparison operator by name in the shared
 * Operator registry and applying it to two texts. The results default to "True" and "False" when
 * the fourth or fifth parameter is left out.
 */
using System;

using NorraTo.StringFunctions.Operators;


namespace NorraTo.StringFunctions
{
  public class If : Function
  {
    protected override string GetName()
    {
      return "If";
    }


    public override string GetFunctionDescription()
    {
      return "Returns a value dependant on whether a condition is met or not";
    }


    public override void ValidateParameterCount(out int Min, out int Max)
    {
      Min = 3;
      Max = 5;
    }


    public override void GetHelperParameterDescriptions(StringList Parameters)
    {
      Parameters.Add("Text");
      Parameters.Add("Operator");
      Parameters.Add("CompareTo");
      Parameters.Add("[TrueResult]");
      Parameters.Add("[FalseResult]");
    }


    public override string Evaluate(StringList Parameters, StringList Errors)
    {
      string ComparisonText = Parameters[0];
      string OperatorName = Parameters[1].ToLower();
      // Registry keys are lowercased operator names, and the name was lowercased above, so
      // "CONTAINS" and "contains" both match.
      if (Operators.Operator.Operators.ContainsKey(OperatorName))
      {
        Operator op = Operators.Operator.Operators[OperatorName];
        string CompareTo = Parameters[2];
        string TrueDefault = "True";
        if (Parameters.Count >= 4) TrueDefault = Parameters[3];
        string FalseDefault = "False";
        if (Parameters.Count >= 5) FalseDefault = Parameters[4];
        // A numeric operator given non-numbers records an error and returns false, so the false
        // result is still returned alongside that error.
        bool ok = op.Evaluate(ComparisonText, CompareTo, Errors);
        if (ok) return TrueDefault;
        return FalseDefault;
      }
      Errors.Add("\"" + OperatorName + "\" is not a valid operator");
      return "";
    }


  }
}
