// Part of the stand-in for the iManage Work REST API: an error answer, with its HTTP status and the "error" object
// (code, code_message and the fields it names).
using System;
using System.Text.Json.Nodes;

namespace iManageWorkServer
{
    sealed class ApiError : Exception
    {
        public ApiError(int status, string code, string message, string field = null) : base(message)
        {
            Status = status;
            Code = code;
            Field = field;
        }

        public int Status { get; }

        public string Code { get; }

        public string Field { get; }

        public static ApiError NotFound(string what) => new ApiError(404, "NotFound", what + " was not found");

        public static ApiError BadRequest(string message, string field = null) => new ApiError(400, "InvalidRequest", message, field);

        public string ToJson()
        {
            var error = new JsonObject { ["code"] = Code, ["code_message"] = Message };
            if (Field != null)
                error["messages"] = new JsonArray(new JsonObject { ["field"] = Field, ["code"] = "InvalidValue", ["code_message"] = Message });
            return new JsonObject { ["error"] = error }.ToJsonString();
        }
    }
}
