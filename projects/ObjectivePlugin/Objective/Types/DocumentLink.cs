namespace ObjectivePlugin.Objective.Types
{
    /// <summary>
    /// A link to make from an uploaded document to another object.
    /// </summary>
    public class DocumentLink
    {
        public string ObjectId { get; set; }
        public string Name { get; set; }
        public LinkTypes Type { get; set; }
        public string TypeId => ((int)Type).ToString();
    }
}
