using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace  PriraTor.Connectors.Leap.Models
{ 
    /// <summary>
    /// Describes the error encountered
    /// </summary>
    [DataContract]
    public class ApiErrorDetails {
        /// <summary>
        /// Error Code
        /// </summary>
        /// <value>Error Code</value>
        [DataMember(Name="ErrorCode", EmitDefaultValue=false)]
        public ApiErrorDetails.ErrorCodeEnum? ErrorCode { get; set; }

        /// <summary>
        /// Gets or Sets ErrorDesc
        /// </summary>
        [DataMember(Name="ErrorDesc", EmitDefaultValue=false)]
        public string ErrorDesc { get; set; }

        /// <summary>
        /// Error Code
        /// </summary>
        /// <value>Error Code</value>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum ErrorCodeEnum
        {
            /// <summary>
            /// Enum AnExceptionOccured for value: AnExceptionOccured
            /// </summary>
            [EnumMember(Value = "AnExceptionOccured")]
            AnExceptionOccured = 1,
            /// <summary>
            /// Enum FeatureNotEnabledInRegion for value: FeatureNotEnabledInRegion
            /// </summary>
            [EnumMember(Value = "FeatureNotEnabledInRegion")]
            FeatureNotEnabledInRegion = 2,
            /// <summary>
            /// Enum ExceededBatchSize for value: ExceededBatchSize
            /// </summary>
            [EnumMember(Value = "ExceededBatchSize")]
            ExceededBatchSize = 3,
            /// <summary>
            /// Enum ObjectDoesNotExist for value: ObjectDoesNotExist
            /// </summary>
            [EnumMember(Value = "ObjectDoesNotExist")]
            ObjectDoesNotExist = 4,
            /// <summary>
            /// Enum InvalidXPathExpression for value: InvalidXPathExpression
            /// </summary>
            [EnumMember(Value = "InvalidXPathExpression")]
            InvalidXPathExpression = 5,
            /// <summary>
            /// Enum CannotUseRootElementInXPath for value: CannotUseRootElementInXPath
            /// </summary>
            [EnumMember(Value = "CannotUseRootElementInXPath")]
            CannotUseRootElementInXPath = 6,
            /// <summary>
            /// Enum ErrorOnXPathExpression for value: ErrorOnXPathExpression
            /// </summary>
            [EnumMember(Value = "ErrorOnXPathExpression")]
            ErrorOnXPathExpression = 7,
            /// <summary>
            /// Enum FailedListingObjectsOnS3 for value: FailedListingObjectsOnS3
            /// </summary>
            [EnumMember(Value = "FailedListingObjectsOnS3")]
            FailedListingObjectsOnS3 = 8,
            /// <summary>
            /// Enum FailedReadingObjectsFromS3 for value: FailedReadingObjectsFromS3
            /// </summary>
            [EnumMember(Value = "FailedReadingObjectsFromS3")]
            FailedReadingObjectsFromS3 = 9,
            /// <summary>
            /// Enum NotCached for value: NotCached
            /// </summary>
            [EnumMember(Value = "NotCached")]
            NotCached = 10,
            /// <summary>
            /// Enum BadRequest for value: BadRequest
            /// </summary>
            [EnumMember(Value = "BadRequest")]
            BadRequest = 11,
            /// <summary>
            /// Enum Unauthorized for value: Unauthorized
            /// </summary>
            [EnumMember(Value = "Unauthorized")]
            Unauthorized = 12,
            /// <summary>
            /// Enum Forbidden for value: Forbidden
            /// </summary>
            [EnumMember(Value = "Forbidden")]
            Forbidden = 13,
            /// <summary>
            /// Enum InternalServerError for value: InternalServerError
            /// </summary>
            [EnumMember(Value = "InternalServerError")]
            InternalServerError = 14        }
    }
}
