/*
 * Joins each row of list items with a single Separator parameter, which is given before the lists.
 */
namespace NorraTo.StringFunctions
{
  public class SimpleJoinListItems : JoinListItems
  {
    protected override string GetName()
    {
      return "SimpleJoinListItems";
    }


    public override string GetFunctionDescription()
    {
      return "Joins items from several lists into one value using a separator";
    }


    protected override void GetFormatParameterHelperDescriptions(StringList Parameters)
    {
      Parameters.Add("Separator");
    }
    

    protected override string JoinItems(StringList FormatParameters, StringList Items)
    {
      string Separator = FormatParameters[0];
      // Missing items from shorter lists arrive as empty strings, so separators still appear for
      // them.
      return Items.ToString(Separator);

    }
  }
}
