// Stands in for ServiceStack.Interfaces' ResponseStatus (not served): the error block a service returns.
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ServiceStack
{
    [DataContract]
    public class ResponseStatus
    {
        [DataMember(Order = 1)] public string ErrorCode { get; set; }
        [DataMember(Order = 2)] public string Message { get; set; }
        [DataMember(Order = 3)] public string StackTrace { get; set; }
        /// <summary>
        /// ServiceStack's ResponseStatus also carries a Meta dictionary (Order 5). This stub has
        /// none, so a Meta block is dropped on reading.
        /// </summary>
        [DataMember(Order = 4)] public List<ResponseError> Errors { get; set; }
    }

    [DataContract]
    public class ResponseError
    {
        [DataMember(Order = 1)] public string ErrorCode { get; set; }
        [DataMember(Order = 2)] public string FieldName { get; set; }
        [DataMember(Order = 3)] public string Message { get; set; }
    }
}
