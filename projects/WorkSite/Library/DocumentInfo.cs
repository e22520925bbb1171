/*
 * Copies a document's database name, number and version into an immutable snapshot. Parse returns
 * null for a null document instead of throwing.
 */
using IManage;

namespace PriraTor.Connectors.WorkSite.Library
{
    internal class DocumentInfo
    {
        /// <summary>
        /// Reached only through Parse, so the document here is never null.
        /// </summary>
        private DocumentInfo(IManDocument document)
        {
            Database = document.Database.Name;
            Number = document.Number;
            Version = document.Version;
        }

        public static DocumentInfo Parse(IManDocument document)
        {
            if (document == null)
                return null;

            return new DocumentInfo(document);
        }

        public string Database { get; }
        public int Number { get; }
        public int Version { get; }
    }
}
