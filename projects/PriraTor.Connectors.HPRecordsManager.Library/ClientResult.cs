/*
 * Factory methods that fill ClientResult<T> for the success and error cases.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
    /// <summary>Builds the results of client calls.</summary>
    public static class ClientResult
    {
        public static ClientResult<T> Success<T>(T value) => new ClientResult<T> { IsSuccess = true, Value = value };

        /// <summary>
        /// IsSuccess stays false and Value keeps its default.
        /// </summary>
        public static ClientResult<T> Error<T>(string error_message) => new ClientResult<T> { ErrorMessage = error_message };

        /// <summary>
        /// Only the exception's message is kept, not its type or stack trace.
        /// </summary>
        public static ClientResult<T> Error<T>(Exception ex) => Error<T>(ex.Message);
    }
}
