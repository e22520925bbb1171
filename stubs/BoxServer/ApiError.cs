// Part of the stand-in for the Box Content API 2.0: an error answer, with its HTTP status, Box's error code and message.
using System;
using System.Text.Json.Nodes;

namespace BoxServer
{
    sealed class ApiError : Exception
    {
        public ApiError(int status, string code, string message) : base(message)
        {
            Status = status;
            Code = code;
        }

        public int Status { get; }

        public string Code { get; }

        public static ApiError NotFound() => new ApiError(404, "not_found", "Not Found");

        public static ApiError BadRequest(string message) => new ApiError(400, "bad_request", message);

        public string ToJson() => new JsonObject { ["type"] = "error", ["status"] = Status, ["code"] = Code, ["message"] = Message }.ToJsonString();
    }
}
