// Stands in for ServiceStack.Client's WebServiceException (not served): an HTTP error answer from the service.
using System;
using ServiceStack.Text;

namespace ServiceStack
{
    public class WebServiceException : Exception
    {
        public WebServiceException(int statusCode, string statusDescription, string responseBody)
            : base(statusDescription)
        {
            StatusCode = statusCode;
            StatusDescription = statusDescription;
            ResponseBody = responseBody;
        }

        public int StatusCode { get; }
        public string StatusDescription { get; }
        public string ResponseBody { get; }

        /// <summary>The ResponseStatus the service put in its JSON error body, or null.</summary>
        public ResponseStatus ResponseStatus
        {
            get
            {
                try { return JsonObject.Parse(ResponseBody)?.Get<ResponseStatus>("ResponseStatus"); }
                catch { return null; }
            }
        }

        public string ErrorMessage => ResponseStatus?.Message;
    }
}
