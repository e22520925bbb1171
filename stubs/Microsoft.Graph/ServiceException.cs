// Stands in for Microsoft.Graph.ServiceException of the Microsoft Graph .NET SDK v4: Graph refused a request.
using System;
using System.Net;

namespace Microsoft.Graph
{
    public class ServiceException : Exception
    {
        public ServiceException(Error error, HttpStatusCode statusCode) : base(error?.Message)
        {
            StatusCode = statusCode;
        }

        public HttpStatusCode StatusCode { get; }
    }
}
