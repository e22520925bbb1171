/*
 * Exception for failed Sky API calls that keeps the status code and raw body and builds its
 * message from the body's JSON error when that can be read. The generic form also carries a
 * deserialized response.
 */
using System;
using Newtonsoft.Json.Linq;

using System.Text;

namespace PriraTor.Connectors.FinancialEdgeNxt.SkyApi
{
	public class HttpClientException : Exception
	{
		public string StatusCode { get; private set; }
		public byte[] ResponseData { get; private set; }

		public HttpClientException(string message, string statusCode, byte[] response_data, Exception inner_exception) : base(GetExceptionMessage(message, response_data), inner_exception)
		{
			StatusCode = statusCode;
			ResponseData = response_data;
		}

		private static string GetExceptionMessage(string message, byte[] response_data)
		{
			try
			{
				// Expects an object with an Error string and a Details array; Details ["a","b"]
				// yields "Details: a\n-b". A body that isn't such JSON, lacks Details, or is null
				// throws here, and the method falls back to message.
				var value = JObject.Parse(Encoding.UTF8.GetString(response_data));
				var error = (string)value["Error"];
				var details = value["Details"].Values<string>();
				return $"{error}\n\nDetails: {string.Join("\n-", details)}";
			}
			catch 
			{
				// Whatever innocent or malicious exceptions are possibly being thrown on strange stuff 
				// try-catch will handle and will fall back to `message`
			}

			return message;
		}
	}

	public class HttpClientException<TResponse> : HttpClientException
	{ 
		public TResponse Response { get; private set; }

		public HttpClientException(string message, string statusCode, byte[] responseData, TResponse response, Exception innerException) : base(message, statusCode, responseData, innerException)
		{
			Response = response;
		}
	}
}
