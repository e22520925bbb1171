/*
 * A field's name and its value, as text, within one property set row.
 */
namespace PriraTor.Connectors.MelriDex.Library
{
    public class UpdatePropertySetField
    {
        public string Name { get; set; }

        public string Value { get; set; }
    }
}
