/*
 * Holds a reply about a semaphore: a numeric Code, the semaphore GUID and an error message, all
 * under PascalCase keys.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models {
    [DataContract]
    public class SemaphoreResponseModel {
        [DataMember(Name = "Code", EmitDefaultValue = false)]
        public int? Code { get; set; }
        [DataMember(Name = "SemaphoreId", EmitDefaultValue = false)]
        public Guid? SemaphoreId { get; set; }
        [DataMember(Name = "ErrorMessage", EmitDefaultValue = false)]
        public string ErrorMessage { get; set; }
    }
}
