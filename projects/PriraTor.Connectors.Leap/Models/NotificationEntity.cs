using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// Notification entity
    /// </summary>
    [DataContract]
    public class NotificationEntity
    {
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public enum TypeEnum
        {
            /// <summary>
            /// Enum Undefined for value: Undefined
            /// </summary>
            [EnumMember(Value = "Undefined")]
            Undefined = 1,
            /// <summary>
            /// Enum Matter for value: Matter
            /// </summary>
            [EnumMember(Value = "Matter")]
            Matter = 2,
            /// <summary>
            /// Enum Card for value: Card
            /// </summary>
            [EnumMember(Value = "Card")]
            Card = 3,
            /// <summary>
            /// Enum Person for value: Person
            /// </summary>
            [EnumMember(Value = "Person")]
            Person = 4,
            /// <summary>
            /// Enum Document for value: Document
            /// </summary>
            [EnumMember(Value = "Document")]
            Document = 5,
            /// <summary>
            /// Enum SearchOrder for value: SearchOrder
            /// </summary>
            [EnumMember(Value = "SearchOrder")]
            SearchOrder = 6,
            /// <summary>
            /// Enum Appointment for value: Appointment
            /// </summary>
            [EnumMember(Value = "Appointment")]
            Appointment = 7,
            /// <summary>
            /// Enum Task for value: Task
            /// </summary>
            [EnumMember(Value = "Task")]
            Task = 8,
            /// <summary>
            /// Enum CriticalDate for value: CriticalDate
            /// </summary>
            [EnumMember(Value = "CriticalDate")]
            CriticalDate = 9,
            /// <summary>
            /// Enum Comment for value: Comment
            /// </summary>
            [EnumMember(Value = "Comment")]
            Comment = 10,
            /// <summary>
            /// Enum Email for value: Email
            /// </summary>
            [EnumMember(Value = "Email")]
            Email = 11,
            /// <summary>
            /// Enum PaymentRequest for value: PaymentRequest
            /// </summary>
            [EnumMember(Value = "PaymentRequest")]
            PaymentRequest = 12
        }

        /// <summary>
        /// Gets or Sets RelatedEntityType
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public enum RelatedEntityTypeEnum
        {
            /// <summary>
            /// Enum Undefined for value: Undefined
            /// </summary>
            [EnumMember(Value = "Undefined")]
            Undefined = 1,
            /// <summary>
            /// Enum Matter for value: Matter
            /// </summary>
            [EnumMember(Value = "Matter")]
            Matter = 2,
            /// <summary>
            /// Enum Card for value: Card
            /// </summary>
            [EnumMember(Value = "Card")]
            Card = 3,
            /// <summary>
            /// Enum Person for value: Person
            /// </summary>
            [EnumMember(Value = "Person")]
            Person = 4,
            /// <summary>
            /// Enum Document for value: Document
            /// </summary>
            [EnumMember(Value = "Document")]
            Document = 5,
            /// <summary>
            /// Enum SearchOrder for value: SearchOrder
            /// </summary>
            [EnumMember(Value = "SearchOrder")]
            SearchOrder = 6,
            /// <summary>
            /// Enum Appointment for value: Appointment
            /// </summary>
            [EnumMember(Value = "Appointment")]
            Appointment = 7,
            /// <summary>
            /// Enum Task for value: Task
            /// </summary>
            [EnumMember(Value = "Task")]
            Task = 8,
            /// <summary>
            /// Enum CriticalDate for value: CriticalDate
            /// </summary>
            [EnumMember(Value = "CriticalDate")]
            CriticalDate = 9,
            /// <summary>
            /// Enum Comment for value: Comment
            /// </summary>
            [EnumMember(Value = "Comment")]
            Comment = 10,
            /// <summary>
            /// Enum Email for value: Email
            /// </summary>
            [EnumMember(Value = "Email")]
            Email = 11,
            /// <summary>
            /// Enum PaymentRequest for value: PaymentRequest
            /// </summary>
            [EnumMember(Value = "PaymentRequest")]
            PaymentRequest = 12
        }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name = "type", EmitDefaultValue = false)]
        public TypeEnum Type { get; set; }

        /// <summary>
        /// Gets or Sets RelatedEntityType
        /// </summary>
        [DataMember(Name = "relatedEntityType", EmitDefaultValue = false)]
        public RelatedEntityTypeEnum? RelatedEntityType { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets RelatedEntityId
        /// </summary>
        [DataMember(Name = "relatedEntityId", EmitDefaultValue = false)]
        public string RelatedEntityId { get; set; }
    }

}
