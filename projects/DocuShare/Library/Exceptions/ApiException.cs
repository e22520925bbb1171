using System;
using System.Net;

namespace PriraTor.Connectors.DocuShare.Library.Exceptions
{
    /// <summary>
    /// The server answered a call with an unexpected status.
    /// </summary>
    internal class ApiException : Exception
    {
        public HttpStatusCode StatusCode { get; }

        public string ErrorMessage { get; }

        public ApiException(HttpStatusCode status_code, string error_message)
            : base(error_message)
        {
            StatusCode = status_code;
            ErrorMessage = error_message;
        }
    }
}
