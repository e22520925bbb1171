using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// Only the new card id is read from the creation response, and a missing id stays null.
    /// </summary>
    [DataContract]
    public class PublicDocsCreateCardResponse
    {
        /// <summary>
        /// A guid which uniquely identifies the card of this record.  Will also be the same cardId as the person record, technically a person is an extension of both a card and an individual.
        /// </summary>
        [DataMember(Name = "cardId", EmitDefaultValue = false)]
        public Guid? CardId { get; set; }
    }
}
