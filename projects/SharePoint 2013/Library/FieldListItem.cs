/*
 * Pairs a field's name with its ID, both as text.
 */
namespace PriraTor.Connectors.SharePoint2013.Library
{
    public class FieldListItem
    {
        public string Name { get; set; }
        public string Id { get; set; }
    }
}
