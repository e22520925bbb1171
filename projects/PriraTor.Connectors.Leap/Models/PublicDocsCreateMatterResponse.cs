using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// The wire name is camelCase, unlike the PascalCase names of the register and purchase order
    /// types.
    /// </summary>
    [DataContract]
    public class PublicDocsCreateMatterResponse
    {
        /// <summary>
        /// A guid which uniquely identifies the matter of this record.  Will also be the same matterId as the associated toDo record.
        /// </summary>
        [DataMember(Name = "matterId", EmitDefaultValue = false)]
        public Guid? MatterId { get; set; }
    }
}
