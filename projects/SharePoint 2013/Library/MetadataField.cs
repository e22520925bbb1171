namespace PriraTor.Connectors.SharePoint2013.Library
{
    /// <summary>
    /// A column value to write: the column's name, its SharePoint type and the value as text.
    /// </summary>
    public class MetadataField
    {
        public string Name { get; set; }
        public string Type { get; set; }
        public string Value { get; set; }
    }
}
