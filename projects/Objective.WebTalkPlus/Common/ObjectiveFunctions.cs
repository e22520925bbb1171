using System.Text.RegularExpressions;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Common
{
    /// <summary>What kind of object an Objective id names, by its lower-case prefix ("fA12" a folder, "A406" a document).</summary>
    internal static class ObjectiveFunctions
    {
        public static bool StartsWithDocumentIdPrefix(string id) => HasPrefix(id, "");
        public static bool StartsWithFolderIdPrefix(string id) => HasPrefix(id, "f");
        public static bool StartsWithFileIdPrefix(string id) => HasPrefix(id, "q");
        public static bool StartsWithElectronicObjectIdPrefix(string id) => HasPrefix(id, "eobj");

        private static bool HasPrefix(string id, string prefix) => id != null && Regex.IsMatch(id, "^" + prefix + "[A-Z]{1,2}\\d");
    }
}
