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

        /// <summary>
        /// The parts of the text between separators; the escape character makes the next character literal, so
        /// "a~/b/c" split on '/' with '~' gives "a/b" and "c".
        /// </summary>
        public static System.Collections.Generic.IEnumerable<string> SplitStringWithEscaping(this string text, char separator, char escape)
        {
            var part = new System.Text.StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == escape && i + 1 < text.Length)
                {
                    part.Append(text[++i]);
                }
                else if (text[i] == separator)
                {
                    yield return part.ToString();
                    part.Clear();
                }
                else
                {
                    part.Append(text[i]);
                }
            }
            yield return part.ToString();
        }
    }
}
