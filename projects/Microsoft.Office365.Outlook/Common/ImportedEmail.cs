using System.Collections.Generic;

namespace PriraTor.Connectors.Microsoft.Office365.Outlook.Common
{
    /// <summary>
    /// The files one email was saved as: its documents (the .eml or the attachments) and their index files.
    /// </summary>
    internal class ImportedEmail
    {
        public List<string> DocumentPaths { get; } = new List<string>();

        public List<string> IndexPaths { get; } = new List<string>();
    }
}
