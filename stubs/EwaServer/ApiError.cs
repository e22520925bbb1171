// Part of the stand-in for the WebApps server: a refused request, with its HTTP status and message.
using System;

namespace EwaServer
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
