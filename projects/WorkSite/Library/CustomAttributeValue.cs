/*
 * Carries a value for a custom attribute chosen by number, with a flag for taking the value from
 * the folder.
 */
namespace PriraTor.Connectors.WorkSite.Library
{
    internal class CustomAttributeValue
    {
        public int Number { get; set; }
        public object Value { get; set; }
        public bool InheritFromFolder { get; set; }
    }
}
