/*
 * Pairs a profile search field with the value to filter on, both fixed at construction.
 */
namespace PriraTor.Connectors.WorkSite.Library
{
    internal class ProfileSearchFilter
    {
        public ProfileSearchFilter(ProfileSearchFields field, string value)
        {
            Field = field;
            Value = value;
        }

        public ProfileSearchFields Field { get; }
        public string Value { get; }
    }
}
