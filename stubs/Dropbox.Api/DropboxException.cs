// Stands in for the exceptions of the Dropbox .NET SDK: DropboxException (a route's error, with the API's
// error_summary as its message) and AuthException (the access token was refused).
using System;
using Dropbox.Api.Auth;

namespace Dropbox.Api
{
    public class DropboxException : Exception
    {
        public DropboxException(string message) : base(message)
        {
        }
    }

    public sealed class AuthException : DropboxException
    {
        public AuthException(AuthError errorResponse, string message) : base(message)
        {
            ErrorResponse = errorResponse;
        }

        public AuthError ErrorResponse { get; }
    }
}
