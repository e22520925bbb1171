using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Net;

namespace PriraTor.ObjectiveEcmApi
{
    /// <summary>An API call the server answered with an error status.</summary>
    public class ApiException : Exception
    {
        public ApiException(HttpStatusCode status_code, string message) : base(message) { StatusCode = status_code; }
        public HttpStatusCode StatusCode { get; }
    }
}
