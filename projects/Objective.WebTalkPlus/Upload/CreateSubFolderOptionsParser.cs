
namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Upload
{
    /// <summary>Parses "type id||folder name" (several separated by "|" in order, outermost first).</summary>
    internal class CreateSubFolderOptionsParser
    {
        public CreateSubFolderOptions Parse(string input)
        {
            var parts = input.Split(new[] { "||" }, StringSplitOptions.None);
            // The input must contain "||", or parts[1] is out of range and this throws.
            return new CreateSubFolderOptions { TypeId = parts[0].Trim(), FolderName = parts[1].Trim() };
        }

        public IReadOnlyList<CreateSubFolderOptions> ParseMany(string input) =>
            input.Replace("||", "\u0001").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).Select(x => Parse(x.Replace("\u0001", "||"))).ToArray();
    }
}
