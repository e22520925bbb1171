using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Collaboration limits, each nullable. Null means the service sent no limit for that action.
    /// Zero is a real value and is kept distinct from null. Limits that are not set are omitted
    /// when the object is written out.
    /// </summary>
    [DataContract]
    public class CollaborationEnvironment
    {
        /// <summary>
        /// Gets or Sets DocumentDeliveryLimit
        /// </summary>
        [DataMember(Name = "DocumentDeliveryLimit", EmitDefaultValue = false)]
        public int? DocumentDeliveryLimit { get; set; }

        /// <summary>
        /// Gets or Sets EmailCopyLimit
        /// </summary>
        [DataMember(Name = "EmailCopyLimit", EmitDefaultValue = false)]
        public int? EmailCopyLimit { get; set; }

        /// <summary>
        /// Gets or Sets EmailLinkLimit
        /// </summary>
        [DataMember(Name = "EmailLinkLimit", EmitDefaultValue = false)]
        public int? EmailLinkLimit { get; set; }

        /// <summary>
        /// Gets or Sets PrintListLimit
        /// </summary>
        [DataMember(Name = "PrintListLimit", EmitDefaultValue = false)]
        public int? PrintListLimit { get; set; }

        /// <summary>
        /// Gets or Sets EmailListLimit
        /// </summary>
        [DataMember(Name = "EmailListLimit", EmitDefaultValue = false)]
        public int? EmailListLimit { get; set; }
    }
}
