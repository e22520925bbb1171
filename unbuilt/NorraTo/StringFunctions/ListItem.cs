/*
 * Returns one line, counted from 1, of multi-line text split on CRLF.
 */
using System;

namespace NorraTo.StringFunctions
{
  public class ListItem : Function
  {
    protected override string GetName()
    {
      return "ListItem";
    }


    public override string GetFunctionDescription()
    {
      return "Returns an item from a list";
    }


    public override void ValidateParameterCount(out int Min, out int Max)
    {
      Min = 2;
      Max = 2;
    }


    public override void GetHelperParameterDescriptions(StringList Parameters)
    {
      Parameters.Add("Text");
      Parameters.Add("ItemNumber");
    }


    public override string  Evaluate(StringList Parameters, StringList Errors)
    {
      StringList MessageText = StringList.FromString(Parameters[0], "\r\n");
      int ItemNumber;
      if (ValidateIntParameter(Parameters, 1, Errors, out ItemNumber))
      {
        // For example, text "x\r\ny" with 2 gives Index 1 and "y".
        int Index = ItemNumber - 1;
        // Numbers below 1 or beyond the line count return an empty string, with no error added
        // here.
        if ((Index >= 0) && (Index <= MessageText.Count - 1)) return MessageText[Index];
      }
      return "";       
    }

  }
}
