
namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Upload
{
    /// <summary>Parses "type id||folder name[||search field||condition||value]" (the condition finds an existing folder).</summary>
    internal class CreateParentFolderOptionsParser
    {
        public CreateParentFolderOptions Parse(string input)
        {
            var parts = input.Split(new[] { "||" }, StringSplitOptions.None);
            return new CreateParentFolderOptions
            {
                TypeId = parts[0].Trim(),
                FolderName = parts[1].Trim(),
                SearchCondition = parts.Length >= 5 ? new ParentSearchConditionParser().Parse(string.Join("||", parts.Skip(2))) : null
            };
        }
    }
}
