/*
 * Exception that carries a connection status alongside its message; the message defaults to empty
 * and is also passed to the base Exception.
 */
using System;

namespace PriraTor.Connectors.DocuShare.Library
{
    internal class PooledConnectionException : Exception
    {
        public ConnectStatus Status { get; }
        public string ErrorMessage { get; }

        public PooledConnectionException(ConnectStatus status, string error_message = "") : base(error_message)
        {
            Status = status;
            ErrorMessage = error_message;
        }
    }
}
