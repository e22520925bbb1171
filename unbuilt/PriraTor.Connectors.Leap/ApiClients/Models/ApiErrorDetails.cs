/*
 * Represents an error body made of a code and a description. ErrorCodeEnum travels as its name
 * through StringEnumConverter, so the JSON carries text such as "NotCached" rather than 10.
 */
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;

namespace PriraTor.Connectors.Leap.ApiClients.Models
{
    [DataContract]
    public class ApiErrorDetails 
    {
        
        /// <summary>
        /// Codes start at 1, so 0 has no name. A null ErrorCode drops the key, and an object may
        /// then carry ErrorDesc with no code.
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public enum ErrorCodeEnum
        {
            [EnumMember(Value = "AnExceptionOccured")]AnExceptionOccured = 1,
            [EnumMember(Value = "FeatureNotEnabledInRegion")]FeatureNotEnabledInRegion = 2,
            [EnumMember(Value = "ExceededBatchSize")]ExceededBatchSize = 3,
            [EnumMember(Value = "ObjectDoesNotExist")]ObjectDoesNotExist = 4,
            [EnumMember(Value = "InvalidXPathExpression")]InvalidXPathExpression = 5,
            [EnumMember(Value = "CannotUseRootElementInXPath")]CannotUseRootElementInXPath = 6,
            [EnumMember(Value = "ErrorOnXPathExpression")]ErrorOnXPathExpression = 7,
            [EnumMember(Value = "FailedListingObjectsOnS3")]FailedListingObjectsOnS3 = 8,
            [EnumMember(Value = "FailedReadingObjectsFromS3")]FailedReadingObjectsFromS3 = 9,
            [EnumMember(Value = "NotCached")]NotCached = 10,
            /// <summary>
            /// BadRequest through InternalServerError reuse HTTP status names but hold the values
            /// 11 to 14, not the status numbers 400, 401, 403 or 500.
            /// </summary>
            [EnumMember(Value = "BadRequest")]BadRequest = 11,
            [EnumMember(Value = "Unauthorized")]Unauthorized = 12,
            [EnumMember(Value = "Forbidden")]Forbidden = 13,
            [EnumMember(Value = "InternalServerError")]InternalServerError = 14
        }
        [DataMember(Name="ErrorCode", EmitDefaultValue=false)]
        public ErrorCodeEnum? ErrorCode { get; set; }
        [DataMember(Name="ErrorDesc", EmitDefaultValue=false)]
        public string ErrorDesc { get; set; }
    }
}
