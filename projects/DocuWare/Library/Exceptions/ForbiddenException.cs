using System;

namespace PriraTor.Connectors.DocuWare.Library.Exceptions
{
    /// <summary>The user may not use the file cabinet (HTTP 403).</summary>
    public class ForbiddenException : Exception
    {
        public ForbiddenException(string message) : base(message)
        {
        }
    }
}
