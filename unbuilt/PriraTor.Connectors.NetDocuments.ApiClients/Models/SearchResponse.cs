/*
 * Data contract for a search reply, grouping facets, a RecentSearch record, errors, untyped
 * metadata, the matched documents, a total count and a skip token; each member is omitted from
 * serialized output when null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    [DataContract]
    public class SearchResponse
    {
        [DataMember(Name = "Facets", EmitDefaultValue = false)]
        public System.Collections.Generic.List<PriraTor.Connectors.NetDocuments.ApiClients.Models.Facet> Facets { get; set; }

        [DataMember(Name = "Search", EmitDefaultValue = false)]
        public PriraTor.Connectors.NetDocuments.ApiClients.Models.RecentSearch Search { get; set; }

        [DataMember(Name = "Errors", EmitDefaultValue = false)]
        public System.Collections.Generic.List<PriraTor.Connectors.NetDocuments.ApiClients.Models.ErrorModel> Errors { get; set; }

        /// <summary>
        /// Typed as object, so this contract fixes no shape for the metadata.
        /// </summary>
        [DataMember(Name = "MetaData", EmitDefaultValue = false)]
        public object MetaData { get; set; }

        [DataMember(Name = "Results", EmitDefaultValue = false)]
        public System.Collections.Generic.List<PriraTor.Connectors.NetDocuments.ApiClients.Models.DocumentModel> Results { get; set; }

        /// <summary>
        /// Nullable 64-bit count, so a missing total stays null rather than reading as zero.
        /// </summary>
        [DataMember(Name = "TotalFound", EmitDefaultValue = false)]
        public Int64? TotalFound { get; set; }

        [DataMember(Name = "SkipToken", EmitDefaultValue = false)]
        public String SkipToken { get; set; }
    }
}
