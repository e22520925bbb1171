/*
 * Carries a named property with an untyped value and a flag for taking the value from the folder.
 */
namespace PriraTor.Connectors.WorkSite.Library
{
    internal class AdditionalPropertyValue
    {
        public string Name { get; set; }
        public object Value { get; set; }
        public bool InheritFromFolder { get; set; }
    }
}
