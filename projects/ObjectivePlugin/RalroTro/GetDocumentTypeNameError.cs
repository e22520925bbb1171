using System;

namespace ObjectivePlugin.RalroTro
{
    /// <summary>
    /// A document type of a scanner batch that cannot be offered (disabled, hidden or unreadable).
    /// </summary>
    public class GetDocumentTypeNameError : Exception
    {
        public GetDocumentTypeNameError(string document_type_id, string reason)
            : base(string.Format("Document type '{0}' skipped: {1}", document_type_id, reason))
        {
        }
    }
}
