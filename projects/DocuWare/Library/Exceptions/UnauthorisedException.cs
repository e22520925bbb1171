using System;

namespace PriraTor.Connectors.DocuWare.Library.Exceptions
{
    /// <summary>The server refused the user name or password (HTTP 401).</summary>
    public class UnauthorisedException : Exception
    {
        public UnauthorisedException(string message) : base(message)
        {
        }
    }
}
