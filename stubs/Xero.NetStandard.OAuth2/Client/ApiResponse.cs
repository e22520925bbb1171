// Stands in for Xero.NetStandard.OAuth2.Client.ApiResponse<T> of the Xero .NET SDK: a response with its data.
using System.Collections.Generic;
using System.Net;

namespace Xero.NetStandard.OAuth2.Client
{
    public class ApiResponse<T> : IApiResponse
    {
        public ApiResponse(HttpStatusCode statusCode, IDictionary<string, IList<string>> headers, T data, string errorText)
        {
            StatusCode = statusCode;
            Headers = headers;
            Data = data;
            ErrorText = errorText;
        }

        public HttpStatusCode StatusCode { get; }

        public IDictionary<string, IList<string>> Headers { get; }

        /// <summary>The answer read into T; default when the request failed.</summary>
        public T Data { get; }

        public string ErrorText { get; }
    }
}
