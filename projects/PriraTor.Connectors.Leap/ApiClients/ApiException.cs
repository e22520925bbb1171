using System;
using System.Net;
using PriraTor.Connectors.Leap.ApiClients.Models;

namespace PriraTor.Connectors.Leap.ApiClients
{
    /// <summary>
    /// A non-success reply: its status code and, when the body held one, the server's error.
    /// </summary>
    public class ApiException : Exception
    {
        public ApiException(HttpStatusCode status_code, IErrorResponse error)
            : base($"Server returned HTTP status {(int)status_code}.")
        {
            StatusCode = status_code;
            Error = error;
        }

        public HttpStatusCode StatusCode { get; }

        /// <summary>
        /// Null when the body was empty or not an error reply.
        /// </summary>
        public IErrorResponse Error { get; }
    }
}
