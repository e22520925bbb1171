using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.Leap.Models
{ 
    /// <summary>
    /// Request body naming a semaphore to clear by its id. A null SemaphoreId is dropped from the
    /// JSON entirely.
    /// </summary>
    [DataContract]
    public class ClearSemaphore
    {
        /// <summary>
        /// Gets or Sets SemaphoreId
        /// </summary>
        [DataMember(Name="SemaphoreId", EmitDefaultValue=false)]
        public Guid? SemaphoreId { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ClearSemaphore" /> class.
        /// </summary>
        public ClearSemaphore() { }
    }
}
