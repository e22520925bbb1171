/*
 * Adds a Uri to LookupSetInfo and a factory that converts a TRIM SDK keyword set definition.
 */
namespace PriraTor.Connectors.HPRecordsManager.Library
{
    public partial class LookupSetInfo
    {
        public int Uri { get; set; }

        /// <summary>A null lookup set gives null.</summary>
        internal static LookupSetInfo FromLookupSet(Interop.TRIMSDK.KeywordSetDefinition lookup_set)
        {
            if (lookup_set == null) return null;
            var info = ConvertToLookupSetInfo(lookup_set);
            // Uri is set after the shared conversion, so it replaces any value that conversion
            // gave it.
            info.Uri = lookup_set.Uri;
            return info;
        }
    }
}
