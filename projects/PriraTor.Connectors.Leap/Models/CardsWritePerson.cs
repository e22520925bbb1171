using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// Contact card person
    /// </summary>
    [DataContract]
    public class CardsWritePerson
    {

        /// <summary>
        /// Gets or Sets RecordId
        /// </summary>
        [DataMember(Name = "recordId", EmitDefaultValue = false)]
        public Guid? RecordId { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CardsWritePerson" /> class.
        /// </summary>
        public CardsWritePerson() { }
    }

}
