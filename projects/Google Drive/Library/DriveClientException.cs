/*
 * Exception for a failed Drive request that carries the HTTP status and the raw response bytes.
 * Its message comes from a JSON error body when one parses and falls back to the given text
 * otherwise. The generic subclass also carries a typed response object.
 */
using System;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

namespace PriraTor.Connectors.Google.Drive.Library
{
    /// <summary>
    /// Exception class for communications problems.
    /// </summary>
    public class DriveClientException : Exception
    {
        /// <summary/>
        public HttpStatusCode StatusCode { get; private set; }

        /// <summary/>
        public byte[] ResponseData { get; private set; }

        public DriveClientException(string message, HttpStatusCode statusCode, byte[] response_data, Exception inner_exception)
            : base(GetExceptionMessage(message, response_data), inner_exception)
        {
            StatusCode = statusCode;
            ResponseData = response_data;
        }

        /// <summary>
        /// Expects UTF-8 JSON with an "Error" string and a "Details" array:
        /// {"Error":"Bad","Details":["a","b"]} yields "Bad\n\nDetails: a\n-b". A null body, invalid
        /// JSON or a missing Details array throws inside the try and returns message unchanged;
        /// UserCredential passes null, so its message stays "Unauthorised".
        /// </summary>
        private static string GetExceptionMessage(string message, byte[] response_data)
        {
            try
            {
                var obj = JObject.Parse(Encoding.UTF8.GetString(response_data));
                var error = (string)obj["Error"];
                var details = obj["Details"].Values<string>();
                return $"{error}\n\nDetails: {string.Join("\n-", details)}";
            }
            catch
            {
                // ignored
            }

            return message;
        }
    }

    /// <summary>
    /// Exception class for communications problems.
    /// </summary>
    public class DriveClientException<TResponse> : DriveClientException
    {
        /// <summary/>
        public TResponse Response { get; private set; }

        public DriveClientException(string message, HttpStatusCode statusCode, byte[] responseData, TResponse response, Exception innerException)
            : base(message, statusCode, responseData, innerException)
        {
            Response = response;
        }
    }
}
