/*
 * Holds administrative details of a repository and nests its organization and RepositorySettings;
 * null members, including an unset DeactivationDate, are left out when serialized.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    [DataContract]
    public class RepositoryAdminInfo
    {

        /// <summary>
        /// Inside this class the simple name Guid resolves to this string property, so code added
        /// here must write System.Guid to reach the type.
        /// </summary>
        [DataMember(Name="Guid", EmitDefaultValue=false)]
        public string Guid{ get; set; }

        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name{ get; set; }

        [DataMember(Name="BillingCode", EmitDefaultValue=false)]
        public string BillingCode{ get; set; }

        [DataMember(Name="DeactivationDate", EmitDefaultValue=false)]
        public DateTime? DeactivationDate{ get; set; }

        [DataMember(Name="LogoPath", EmitDefaultValue=false)]
        public string LogoPath{ get; set; }

        [DataMember(Name="Organization", EmitDefaultValue=false)]
        public OrganizationInfoModel Organization{ get; set; }

        [DataMember(Name="Settings", EmitDefaultValue=false)]
        public RepositorySettings Settings{ get; set; }
        
    }
}
