
namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Upload
{
    /// <summary>Parses "type id||file name[||file number||home location id||disposal schedule||primary keyword]".</summary>
    internal class CreateSubFileOptionsParser
    {
        public CreateSubFileOptions Parse(string input)
        {
            var parts = input.Split(new[] { "||" }, StringSplitOptions.None);
            // A missing trailing part yields null rather than throwing: "T1||Report" gives a null
            // FileNumber and null for everything after it.
            string Part(int i) => parts.Length > i ? parts[i].Trim() : null;
            return new CreateSubFileOptions
            {
                TypeId = Part(0), FileName = Part(1), FileNumber = Part(2), HomeLocationId = Part(3), DisposalSchedule = Part(4), PrimaryKeyword = Part(5)
            };
        }
    }
}
