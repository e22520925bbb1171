/*
 * Joins each row of list items by filling an ItemTemplate whose tokens {1}, {2} and so on name the
 * lists by position.
 */
using System;

namespace NorraTo.StringFunctions
{
  public class TemplateJoinListItems : JoinListItems
  {
    protected override string GetName()
    {
      return "TemplateJoinListItems";
    }


    public override string GetFunctionDescription()
    {
      return "Joins items from several lists into one value using a template (using {1}, {2}, etc)";
    }


    protected override void GetFormatParameterHelperDescriptions(StringList Parameters)
    {
      Parameters.Add("ItemTemplate");
    }

    /// <summary>
    /// Holds the current row for the token callback; JoinItems must set it before PopulateTokens
    /// runs.
    /// </summary>
    private StringList JoinItems_Items;


    private string JoinItems_GetTokenValueCallback(string TokenName)
    {
      int Index;
      if (int.TryParse(TokenName, out Index))
      {
        Index -= 1;
        // Token {2} maps to index 1; tokens that are not numbers or are out of range become empty
        // strings.
        if ((Index >= 0) && (Index <= JoinItems_Items.Count - 1)) return JoinItems_Items[Index];
      }      
      return "";
    }


    protected override string JoinItems(StringList FormatParameters, StringList Items)
    {
      string Template = FormatParameters[0];
      JoinItems_Items = Items;
      return StringHelper.PopulateTokens(Template, "{", "}", JoinItems_GetTokenValueCallback);

    }
  }
}
