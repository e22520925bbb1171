using System;
using System.Net;
using System.Net.Http;

namespace PriraTor.Connectors.DocuShare.Flex.Library.Exceptions
{
    /// <summary>
    /// Exception class used with the DocuShare Flex API.
    /// </summary>
    internal class ApiException : Exception
    {
        /// <summary>
        /// HTTP status code.
        /// </summary>
        public HttpStatusCode StatusCode { get; }

        /// <summary>
        /// Reason the exception occurred.
        /// </summary>
        public string ReasonPhrase { get; }

        /// <summary>
        /// Associated error.
        /// </summary>
        public object Error { get; }

        /// <summary>
        /// Creates a new instance of an API exception.
        /// </summary>
        /// <param name="status_code">HTTP status code.</param>
        /// <param name="reason_phrase">Reason for the exception.</param>
        /// <param name="error">Associated error.</param>
        public ApiException(HttpStatusCode status_code, string reason_phrase, object error)
            : base(reason_phrase)
        {
            // The reason phrase is also passed to the base constructor, so Message and
            // ReasonPhrase hold the same text.
            StatusCode = status_code;
            ReasonPhrase = reason_phrase;
            // Error is held untyped; callers must cast it to whatever error shape the response
            // carried.
            Error = error;
        }
    }
}
