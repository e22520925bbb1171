namespace PriraTor.PluginUtils.Common
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// The text, or "" for null.
        /// </summary>
        public static string NonNull(this string text)
        {
            return text ?? "";
        }
    }
}
