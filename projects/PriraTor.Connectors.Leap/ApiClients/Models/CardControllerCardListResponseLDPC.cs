/*
 * Holds a list of card items along with a row version number, using lower camel case JSON names
 * ("cardList", "lastRowVersion") unlike the capitalized names of the bank account models.
 */
#pragma warning disable CS1591

namespace PriraTor.Connectors.Leap.ApiClients.Models
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.ComponentModel.DataAnnotations;
    using System.Numerics;

    /// <summary>
    /// Null members are not emitted, so on reading either the list or the row version may come back
    /// null.
    /// </summary>
    [DataContract]
    public class CardControllerCardListResponseLDPC {
        /// <summary>
        /// Gets or Sets CardList
        /// </summary>
        [DataMember(Name="cardList", EmitDefaultValue=false)]
        public List<CardListItemLDPVRC> CardList { get; set; }
        /// <summary>
        /// Gets or Sets LastRowVersion
        /// </summary>
        [DataMember(Name="lastRowVersion", EmitDefaultValue=false)]
        public long? LastRowVersion { get; set; }
    }
}
