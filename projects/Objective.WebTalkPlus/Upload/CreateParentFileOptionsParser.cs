
namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Upload
{
    /// <summary>Parses "type id||file name[||home location id][||search field||condition||value]".</summary>
    internal class CreateParentFileOptionsParser
    {
        public CreateParentFileOptions Parse(string input)
        {
            var parts = input.Split(new[] { "||" }, StringSplitOptions.None);
            var condition = parts.Length >= 5 ? parts.Skip(parts.Length - 3) : null;
            return new CreateParentFileOptions
            {
                TypeId = parts[0].Trim(),
                FileName = parts[1].Trim(),
                HomeLocationId = parts.Length == 3 || parts.Length == 6 ? parts[2].Trim() : null,
                SearchCondition = condition == null ? null : new ParentSearchConditionParser().Parse(string.Join("||", condition))
            };
        }
    }
}
