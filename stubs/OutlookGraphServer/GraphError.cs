// Part of the stand-in for the Microsoft Graph mail API: an error answer, with its HTTP status, Graph's error code and message.
using System;
using System.Text.Json.Nodes;

namespace OutlookGraphServer
{
    sealed class GraphError : Exception
    {
        public GraphError(int status, string code, string message) : base(message)
        {
            Status = status;
            Code = code;
        }

        public int Status { get; }

        public string Code { get; }

        public static GraphError NotFound() => new GraphError(404, "ErrorItemNotFound", "The specified object was not found in the store.");

        public static GraphError BadRequest(string message) => new GraphError(400, "ErrorInvalidRequest", message);

        public string ToJson() => new JsonObject { ["error"] = new JsonObject { ["code"] = Code, ["message"] = Message } }.ToJsonString();
    }
}
