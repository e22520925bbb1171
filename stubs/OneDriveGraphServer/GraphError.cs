// Part of the stand-in for the Microsoft Graph drive API: an error answer, with its HTTP status, Graph's error code and message.
using System;
using System.Text.Json.Nodes;

namespace OneDriveGraphServer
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

        public static GraphError NotFound() => new GraphError(404, "itemNotFound", "The resource could not be found.");

        public static GraphError BadRequest(string message) => new GraphError(400, "invalidRequest", message);

        public string ToJson() => new JsonObject { ["error"] = new JsonObject { ["code"] = Code, ["message"] = Message } }.ToJsonString();
    }
}
