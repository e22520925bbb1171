// Part of the stand-in for the SKY API: an error answered as the API does, a status and a list of {message}.
using System;
using System.Text.Json.Nodes;

namespace RaisersEdgeNxtServer
{
    sealed class ApiError : Exception
    {
        public ApiError(int status, string message) : base(message)
        {
            Status = status;
        }

        public int Status { get; }

        public static ApiError NotFound(string what) => new(404, what + " was not found");

        public static ApiError BadRequest(string message) => new(400, message);

        public string ToJson() => new JsonArray(new JsonObject { ["message"] = Message, ["error_code"] = Status }).ToJsonString();
    }
}
