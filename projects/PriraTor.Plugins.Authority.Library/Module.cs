namespace PriraTor.Plugins.Authority.Library
{
    /// <summary>
    /// An Authority module offered for linking: its program alias, the name shown for it, the field whose value
    /// is the link reference, and the description format with [FIELD] placeholders.
    /// </summary>
    public class Module
    {
        public string Name { get; set; }
        public string ProgAlias { get; set; }
        public string DataField { get; set; }
        public string DescriptionFormat { get; set; }
    }
}
