/*
 * Read shape of a matter's referrer link, holding a card id and a person id as nullable Guids that
 * stay null when absent.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class MattersReadReferrerCard
    {
        #region Nullable Properties

        [DataMember(Name = "cardId", EmitDefaultValue = false)]
        public Nullable<Guid> CardId { get; set; }
        
        [DataMember(Name = "personId", EmitDefaultValue = false)]
        public Nullable<Guid> PersonId { get; set; }
        
        #endregion
    }
}
