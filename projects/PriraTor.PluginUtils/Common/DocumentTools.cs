namespace PriraTor.PluginUtils.Common
{
    /// <summary>
    /// Document work the plugins hand to the application's document combiner.
    /// </summary>
    public class DocumentTools
    {
        private readonly PluginSettings _settings;

        public DocumentTools(PluginSettings settings)
        {
            _settings = settings;
        }

        /// <summary>
        /// Appends the pages of source_file to the end of target_file.
        /// </summary>
        public bool AppendPages(string source_file, string target_file)
        {
            return _settings.MergeDocuments(source_file, target_file);
        }
    }
}
