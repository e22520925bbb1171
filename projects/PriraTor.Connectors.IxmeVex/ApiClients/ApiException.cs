using System;
using System.Net;

namespace PriraTor.Connectors.IxmeVex.ApiClients
{
    /// <summary>
    /// A non-success reply from the IxmeVex API, with its HTTP status code.
    /// </summary>
    public class ApiException : Exception
    {
        public ApiException(HttpStatusCode status_code, string message) : base(message)
        {
            StatusCode = status_code;
        }

        public HttpStatusCode StatusCode { get; }
    }
}
