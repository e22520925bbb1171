namespace PriraTor.PluginUtils.Common
{
    /// <summary>
    /// What the PluginHost's ISystemSettings also offers a plugin through PluginSettings: the application's
    /// placeholder and document services and the state of the current request.
    /// </summary>
    public interface IPluginHostSettings
    {
        string ReplacePlaceholders(string input_text, bool include_secure_placeholders);

        /// <summary>
        /// Appends the pages of source_file to target_file.
        /// </summary>
        bool MergeDocuments(string source_file, string target_file);

        /// <summary>
        /// True when no user is there to answer a dialog.
        /// </summary>
        bool IsServiceMode { get; }

        /// <summary>
        /// True while the host validates a field value; the plugin reports why it is invalid in ValidationErrorMessage.
        /// </summary>
        bool IsValidationMode { get; }

        string ValidationErrorMessage { get; set; }
    }
}
