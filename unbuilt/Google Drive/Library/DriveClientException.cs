/*
 * Carries an HTTP status code and the raw response bytes with a failure, and builds its message
 * from a JSON error body when one parses; the generic subclass also keeps a typed response object.
 * The shown Drive client catches this type to retry an operation once, or rethrows it when auth
 * exceptions are set to be rethrown.
 */
using System;
using System.Net;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PriraTor.Connectors.Google.Drive.Library 
{
    public class DriveClientException : Exception
    {
        public HttpStatusCode StatusCode { get; private set; }
        public byte[] ResponseData { get; private set; }

        public DriveClientException(string message, HttpStatusCode statusCode, byte[] response_data, Exception inner_exception)
            : base(GetExceptionMessage(message, response_data), inner_exception)
        {
            StatusCode = statusCode;
            ResponseData = response_data;
        }

        /// <summary>
        /// Any failure here falls back to the given message, such as null bytes, invalid JSON or a
        /// missing "Details" array. For example, {"Error":"x","Details":["a","b"]} gives
        /// "x\n\nDetails: a\n-b", where the first detail has no dash.
        /// </summary>
        static string GetExceptionMessage(string message, byte[] response_data)
        {
            try
            {
                JObject response_json = JObject.Parse(System.Text.Encoding.UTF8.GetString(response_data));
                string error = (string)response_json["Error"];
                var details = response_json["Details"].Values<string>();

                return error + "\n\nDetails: " + string.Join("\n-", details);
            }
            catch { }

            return message;
        }
    }

    public class DriveClientException<TResponse> : DriveClientException
    {
        public TResponse Response { get; private set; }

        public DriveClientException(string message, HttpStatusCode statusCode, byte[] responseData, TResponse response, Exception innerException)
            : base(message, statusCode, responseData, innerException)
        {
            Response = response;
        }
    }
}
