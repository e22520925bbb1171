namespace PriraTor.Connectors.MelriDex.Library
{
    /// <summary>
    /// A rule a library sets for publishing, e.g. "Doctype": a published document must have a document type.
    /// </summary>
    public class PublishingRequirement
    {
        public PublishingRequirement(string rule)
        {
            Rule = rule;
        }

        public string Rule { get; }
    }
}
