/*
 * Flattens CRLF-separated list text into one line by passing a separator, default ", ", and a last
 * separator to StringList.ToString.
 */
namespace NorraTo.StringFunctions
{
  public class ListToLine : Function
  {
    protected override string GetName()
    {
      return "ListToLine";
    }


    public override string GetFunctionDescription()
    {
      return "Returns a value containing a list as a single line";
    }


    public override void ValidateParameterCount(out int Min, out int Max)
    {
      Min = 1;
      Max = 3;
    }


    public override void GetHelperParameterDescriptions(StringList Parameters)
    {
      Parameters.Add("ListText");
      Parameters.Add("[Separator]");
      Parameters.Add("[LastSeparator]");
    }


    public override string  Evaluate(StringList Parameters, StringList Errors)
    {
      string Text = Parameters[0];      
      StringList Parts = StringList.FromString(Text, "\r\n");
      string Separator = ", ";
      if (Parameters.Count >= 2) Separator = Parameters[1];
      // LastSeparator starts as the chosen Separator, so with one or two parameters both ToString
      // arguments are equal; only a third parameter makes them differ.
      string LastSeparator = Separator;      
      if (Parameters.Count >= 3) LastSeparator = Parameters[2];
      return Parts.ToString(Separator, LastSeparator);
    }

  }
}
