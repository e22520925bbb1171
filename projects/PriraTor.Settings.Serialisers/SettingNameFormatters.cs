/*
 * Builds FormatSettingNameDelegate functions that turn a setting name into the key actually used.
 * The name can be kept unchanged or get fixed text added before it, after it, or both. For
 * example, CreatePrefix("App.") maps "Name" to "App.Name".
 */
#nullable enable

namespace PriraTor.Settings.Serialisers {
    public static class SettingNameFormatters
    {
        public static FormatSettingNameDelegate CreatePassthru() {
            // A static local function captures nothing, so no closure object is created.
            static string PassthruLocal(string name) => name;
            return PassthruLocal;
        }

        public static FormatSettingNameDelegate CreateSuffix(string suffix)
        {
            // A null suffix concatenates as an empty string, leaving the name unchanged.
            return (string name) =>
            {
                return name + suffix;
            };
        }

        public static FormatSettingNameDelegate CreatePrefix(string prefix)
        {
            return (string name) =>
            {
                return prefix + name;
            };
        }

        public static FormatSettingNameDelegate PrefixAndSuffix(string prefix, string suffix)
        {
            return (string name) =>
            {
                return prefix + name + suffix;
            };
        }
    }
}
