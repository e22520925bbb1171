/*
 * Base for functions that take some leading format parameters followed by any number of
 * newline-separated lists, and produce one output line per row. Evaluate pairs items by row
 * position across the lists and hands each row, with the format parameters, to the subclass's
 * JoinItems. The joined rows are then combined with CRLF.
 */
using System;
using System.Collections.Generic;

namespace NorraTo.StringFunctions
{
  public abstract class JoinListItems : Function
  {
    private StringList FFormatParameterHelperDescriptions;

    /// <summary>
    /// Built once per instance on first read by asking the subclass for its format parameter names;
    /// later reads reuse the same list.
    /// </summary>
    public StringList FormatParameterHelperDescriptions
    {
      get
      {
        if (FFormatParameterHelperDescriptions == null)
        {
          FFormatParameterHelperDescriptions = new StringList();
          GetFormatParameterHelperDescriptions(FFormatParameterHelperDescriptions);
        }
        return FFormatParameterHelperDescriptions;
      }
    }

    protected abstract void GetFormatParameterHelperDescriptions(StringList Parameters);


    public override void ValidateParameterCount(out int Min, out int Max)
    {
      // At least one list must follow the format parameters, so one format parameter gives a
      // minimum of two.
      Min = FormatParameterHelperDescriptions.Count + 1;
      Max = Int32.MaxValue;
    }


    public override void GetHelperParameterDescriptions(StringList Parameters)
    {
      Parameters.AddRange(FormatParameterHelperDescriptions);
      Parameters.Add("List1");
      Parameters.Add("[List2...]");
    }


    public override string  Evaluate(StringList Parameters, StringList Errors)
    {
      StringList Results = new StringList();
      StringList FormatParameters = new StringList();
      for (int Index = 0; Index <= FormatParameterHelperDescriptions.Count - 1; Index++)
      {
        FormatParameters.Add(Parameters[Index]);
      }
      List<StringList> Lists = new List<StringList>();
      int HighestCount = 0;
      for (int Index = 1; Index <= Parameters.Count - 1; Index++)
      {        
        StringList List = StringList.FromString(Parameters[Index], "\r\n");
        Lists.Add(List);
        if (List.Count > HighestCount) HighestCount = List.Count;
      }
      // Rows run to the longest list, and a shorter list supplies "" for missing rows, so lists
      // "a\r\nb" and "1" give rows ["a","1"] and ["b",""].
      for (int Index = 0; Index <= HighestCount - 1; Index++)
      {
        StringList Items = new StringList();
        foreach (StringList Items_Loopvar in Lists)
        {
          string Item = "";
          if (Index <= Items_Loopvar.Count - 1) Item = Items_Loopvar[Index];
          Items.Add(Item);
        }
        string Joined = JoinItems(FormatParameters, Items);
        Results.Add(Joined);
      }
      return Results.ToString("\r\n");
    }

    protected abstract string JoinItems(StringList FormatParameters, StringList Items);
  }
}
