// Stands in for Box.V2.Exceptions.BoxException of the Box .NET SDK: an API error, with the API's message and the
// HTTP status.
using System;
using System.Net;

namespace Box.V2.Exceptions
{
    public class BoxException : Exception
    {
        public BoxException(string message, HttpStatusCode statusCode) : base(message)
        {
            StatusCode = statusCode;
        }

        public HttpStatusCode StatusCode { get; }
    }
}
