/*
 * Supporting types for a REST client: a file holder that owns an open FileStream and releases it
 * on Dispose, an exception that turns an HTTP error response into readable messages, a dictionary
 * wrapper for offset and limit paging values, an Id-based equality comparer for IModel records,
 * and a field/value pair for profile searches. FetchParameters converts implicitly to and from its
 * dictionary, so paging edits write into the same dictionary callers pass along.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using PriraTor.Connectors.weldaVoWork.Library.Models;
using PriraTor.Connectors.Sdk.Common;

namespace PriraTor.Connectors.weldaVoWork.Library
{
	public class RestFile : IDisposable
    {
        public string Path;
        public string Extension;
        public int Length;
        public FileStream Stream;
        public string MimeType;
        
        #region IDisposable Members

        private bool _isDisposed;

        /// <summary>
        /// Only a call with disposing true releases Stream, and _isDisposed makes repeated calls do
        /// nothing. The class has no finalizer, so the false path only sets the flag.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_isDisposed)
            {
                if (disposing)
                {
                    if (Stream != null)
                        Stream.Dispose();
                }
                _isDisposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
        #endregion
    }

	internal class ApiException : Exception
	{
		public HttpStatusCode StatusCode { get; }
		public string ReasonPhrase { get; }
		public ErrorResponse Error { get; }

		public ApiException(HttpStatusCode status_code, string reason_phrase, ErrorResponse error) 
		{
			StatusCode = status_code; 
			ReasonPhrase = reason_phrase;
            Error = error;
		}

        /// <summary>
        /// Prefers DetailedErrorMessage, then CodeMessage, each prefixed with the error code in
        /// brackets and ending in exactly one period because trailing periods are trimmed before
        /// one is added. Otherwise it falls back to the status number and reason, e.g. "Server
        /// returned HTTP status 404. Error = Not Found.".
        /// </summary>
        public override string Message
        {
            get
            {
                if ((Error != null) && (!string.IsNullOrEmpty(Error.DetailedErrorMessage)))
                    return "[" + Error.Code + "] " + Error.DetailedErrorMessage.TrimEnd('.') + ".";

                if ((Error != null) && (!string.IsNullOrEmpty(Error.CodeMessage)))
                    return "[" + Error.Code + "] " + Error.CodeMessage.TrimEnd('.') + ".";

                return string.Format("Server returned HTTP status {0}. Error = {1}.", (int)StatusCode, ReasonPhrase);
            }
        }

        public IEnumerable<string> AdditionalMessages
        {
            get
            {
                // Yields nothing when Error is null; otherwise it lazily yields one line per field
                // message.
                if (Error != null)
                    foreach (var f in Error.Messages.NonNull())
                        yield return "Field '" + f.Field + "' has error: Code='" + f.Code + "', Message='" + f.CodeMessage + "'.";
            }
        }
	}

    internal class FetchParameters
    {
        public FetchParameters(Dictionary<string, string> dictionary)
        {
            Dictionary = dictionary;
        }

        public Dictionary<string, string> Dictionary { get; }

        public int Offset
        {
            get {
                // A missing key leaves theValue null, which becomes an empty string before
                // conversion, with 0 passed as the fallback.
                Dictionary.TryGetValue("offset", out string theValue);
                return (theValue ?? "").ForceConvertToInteger(0);
            }
            // Adds or overwrites the key in the wrapped dictionary.
            set { Dictionary["offset"] = value.ToString(); }
        }

        public int Limit
        {
            get
            {
                Dictionary.TryGetValue("limit", out string theValue);
                return (theValue ?? "").ForceConvertToInteger(0);
            }
            set { Dictionary["limit"] = value.ToString(); }
        }

        public static implicit operator Dictionary<string, string>(FetchParameters obj)
        {
            return obj.Dictionary;
        }

        /// <summary>
        /// Wraps the same dictionary instance rather than a copy, so setting Offset or Limit
        /// changes the caller's dictionary.
        /// </summary>
        public static implicit operator FetchParameters(Dictionary<string, string> obj)
        {
            return new FetchParameters(obj);
        }
    }

    /// <summary>
    /// This implements an "Equality Comparer" that can compare IModel records.
    /// </summary>
    class ModelComparer : IEqualityComparer<IModel>
    {
        public bool Equals(IModel x, IModel y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (x == null || y == null)
                return false;
            // Two records are equal when their Id values compare equal, so distinct instances of
            // one record collapse in sets. Two null Ids also count as equal.
            return x.Id == y.Id;
        }

        public int GetHashCode(IModel x)
        {
            if (x == null)
                return 0;
            // A null Id hashes like an empty string, which keeps the hash consistent with Equals
            // for null Ids.
            return (x.Id ?? "").GetHashCode();
        }
    }


    class ProfileSearchFilter
    {
        public ProfileSearchFilter(ProfileSearchFields field, string value)
        {
            Field = field;
            Value = value;
        } 

        public ProfileSearchFields Field { get; }
        public string Value { get; }
    }
}
