/*
 * Holds an HTTP failure's status code, reason phrase and parsed error body, and builds a readable
 * message from them.
 */
using System;
using System.Net;
using System.Linq;

namespace PriraTor.Connectors.VelviNix.Financials.Library {
	class ApiException : Exception {
		public HttpStatusCode StatusCode { get; }
		public string ReasonPhrase { get; }
		public ErrorResponse Error { get; }

		public ApiException(HttpStatusCode status_code, string reason_phrase, ErrorResponse error) {
			StatusCode = status_code;
			ReasonPhrase = reason_phrase;
			Error = error;
		}

		/// <summary>
		/// Uses the first server message as "[code] text." with trailing periods trimmed so one
		/// ends it; otherwise falls back to the numeric status and reason phrase.
		/// </summary>
		public override string Message {
			get {
				var first_message = Error?.Messages?.FirstOrDefault();
				if (first_message != null)
					return $"[{first_message.Code}] {first_message.Message.TrimEnd('.')}.";
				else
					return $"Server returned HTTP status {(int) StatusCode}. Error = {ReasonPhrase}.";
			}
		}
	}
}
