using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Issuer and IssuerThumb are kept as the strings received. Either one is null when its key is
    /// absent.
    /// </summary>
    [DataContract]
    public class CertificateInfo
    {
        /// <summary>
        /// Gets or Sets Issuer
        /// </summary>
        [DataMember(Name = "Issuer", EmitDefaultValue = false)]
        public string Issuer { get; set; }

        /// <summary>
        /// Gets or Sets IssuerThumb
        /// </summary>
        [DataMember(Name = "IssuerThumb", EmitDefaultValue = false)]
        public string IssuerThumb { get; set; }
    }
}
