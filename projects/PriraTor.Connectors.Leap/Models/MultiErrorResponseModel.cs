/*
 * Error entry with PascalCase keys: a Guid id, a numeric code, the property name and message it
 * concerns, a header, a line item number and a row version string. All members are nullable, so
 * keys absent from the response read as null.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class MultiErrorResponseModel
    {
        #region Nullable Properties

        [DataMember(Name = "Id", EmitDefaultValue = false)]
        public Nullable<Guid> Id { get; set; }

        [DataMember(Name = "Code", EmitDefaultValue = false)]
        public Nullable<int> Code { get; set; }

        [DataMember(Name = "PropertyName", EmitDefaultValue = false)]
        public string PropertyName { get; set; }

        [DataMember(Name = "Message", EmitDefaultValue = false)]
        public string Message { get; set; }

        [DataMember(Name = "MessageHeader", EmitDefaultValue = false)]
        public string MessageHeader { get; set; }

        /// <summary>
        /// A null LineItemNumber means the key was absent, which is distinct from an explicit 0.
        /// </summary>
        [DataMember(Name = "LineItemNumber", EmitDefaultValue = false)]
        public Nullable<int> LineItemNumber { get; set; }

        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]
        public string RowVersion { get; set; }
        #endregion
    }
}
