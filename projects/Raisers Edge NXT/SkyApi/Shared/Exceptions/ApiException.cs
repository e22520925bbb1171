using System;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Exceptions
{
    /// <summary>
    /// A request the API answered with an error status; the message holds the status and the API's answer.
    /// </summary>
    public class ApiException : Exception
    {
        public ApiException(string message)
            : base(message)
        {
        }
    }
}
