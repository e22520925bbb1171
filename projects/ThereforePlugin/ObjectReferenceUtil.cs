/*
 * Builds and parses object references, so Create("Invoice", 42) gives "Invoice -obj$ID 42" and
 * Split turns that back into "Invoice" and 42.
 */
using PriraTor.PluginUtils.Common;

namespace ThereforePlugin
{
    static class ObjectReferenceUtil
    {
        private const string OBJECT_ID_DELIMITER = "-obj$ID";

        internal static string Create(string object_name, int object_id)
        {
            return $"{object_name} {OBJECT_ID_DELIMITER} {object_id}";
        }

        internal static bool IsReference(string input_text)
        {
            return input_text.NonNull().IndexOf(OBJECT_ID_DELIMITER, System.StringComparison.CurrentCultureIgnoreCase) > -1;
        }

        internal static void Split(string object_reference, out string object_name, out int object_id)
        {
            string[] refs = object_reference.Split(new string[] { OBJECT_ID_DELIMITER }, System.StringSplitOptions.None);
            object_name = refs[0].Trim();
            // Trim removes the spaces Create puts around the delimiter; int.Parse throws when the
            // id part is not a number.
            object_id = int.Parse(refs[1].Trim());
        }
    }
}
