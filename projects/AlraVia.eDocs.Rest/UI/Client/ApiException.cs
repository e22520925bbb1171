using System;

namespace PriraTor.Connectors.AlraVia.eDocs.Rest.UI.Client
{
    /// <summary>A request the server refused: its HTTP status and the server's message.</summary>
    public class ApiException : Exception
    {
        public ApiException(int status_code, string message) : base(message)
        {
            StatusCode = status_code;
        }

        public int StatusCode { get; }
    }
}
