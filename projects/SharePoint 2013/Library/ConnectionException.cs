using System;
using PriraTor.Connectors.Sdk.Service;

namespace PriraTor.Connectors.SharePoint2013.Library
{
    /// <summary>
    /// A connection that could not be made, with the status the service reports for it.
    /// </summary>
    public class ConnectionException : Exception
    {
        public ConnectionException(StatusCodes status_code, string message, Exception inner_exception = null)
            : base(message, inner_exception)
        {
            StatusCode = status_code;
        }

        public StatusCodes StatusCode { get; }
    }
}
