using System;

namespace PriraTor.Connectors.SharePoint2013.Library
{
    /// <summary>
    /// A plain data holder with no validation. Url excludes the file name, while ServerRelativeUrl
    /// includes it, so the two must be kept consistent by whoever sets them.
    /// </summary>
    public class SPFile
    {
        /// <summary>
        /// SharePoint document's path excluding its filename.
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// Document list's ID
        /// </summary>
        public Guid ListId { get; set; }

        /// <summary>
        /// SharePoint specific file ID
        /// </summary>
        public Int32 Id { get; set; }

        /// <summary>
        /// SharePoint unique file ID
        /// </summary>
        public Guid UniqueId { get; set; }

        /// <summary>
        /// SharePoint document's title
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// SharePoint document's path, excluding the host name, including the file name
        /// </summary>
        public string ServerRelativeUrl { get; set; }

        /// <summary>
        /// SharePoint document's name including its extension
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Flag stating this document is checkout or not.
        /// </summary>
        public Boolean IsCheckedOut { get; set; }
    }
}
