/*
 * Data contract for a query string with an optional deleted-items flag and cabinet count; unset
 * members are omitted when serialized.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    [DataContract]
    public class SearchCriteria
    {
        [DataMember(Name = "QueryString", EmitDefaultValue = false)]
        public String QueryString { get; set; }

        /// <summary>
        /// Nullable, so an unset flag is omitted rather than sent as false.
        /// </summary>
        [DataMember(Name = "DeletedItemsSearch", EmitDefaultValue = false)]
        public Boolean? DeletedItemsSearch { get; set; }

        [DataMember(Name = "CabinetsCount", EmitDefaultValue = false)]
        public Int32? CabinetsCount { get; set; }
    }
}
