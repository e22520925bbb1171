// Part of the stand-in for the eDOCS DM REST API: a refused request, with its HTTP status and message.
using System;

namespace eDocsRestServer
{
    sealed class ApiError : Exception
    {
        public ApiError(int status, string message) : base(message)
        {
            Status = status;
        }

        public int Status { get; }
    }
}
