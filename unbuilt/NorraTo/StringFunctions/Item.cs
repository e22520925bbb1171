/*
 * Returns one item, counted from 1, of text split on a separator that defaults to a comma.
 */
using System;

namespace NorraTo.StringFunctions
{
  public class Item : Function
  {
    protected override string GetName()
    {
      return "Item";
    }


    public override string GetFunctionDescription()
    {
      return "Returns an item from text with separators";
    }


    public override void ValidateParameterCount(out int Min, out int Max)
    {
      Min = 2;
      Max = 3;
    }


    public override void GetHelperParameterDescriptions(StringList Parameters)
    {
      Parameters.Add("Text");
      Parameters.Add("ItemNumber");
      Parameters.Add("[Separator]");
    }


    public override string  Evaluate(StringList Parameters, StringList Errors)
    {
      string Text = Parameters[0];
      int ItemNumber;
      if (ValidateIntParameter(Parameters, 1, Errors, out ItemNumber))
      {
        // Converts the 1-based number to an index; with "a,b,c" and 2, Index is 1 and "b" is
        // returned.
        int Index = ItemNumber - 1;
        string Separator = ",";
        if (Parameters.Count >= 3) Separator = Parameters[2];
        StringList Items = StringList.FromString(Text, Separator);
        // Zero, negative or past-the-end numbers fall through to an empty result without adding an
        // error here.
        if ((Index >= 0) && (Index <= Items.Count - 1)) return Items[Index];
      }
      return "";       
    }

  }
}
