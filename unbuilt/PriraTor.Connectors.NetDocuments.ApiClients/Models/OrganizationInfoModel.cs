using System;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Runtime;
using System.Runtime.Serialization;
namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Organisation details, including industry and contact information.
    /// </summary>
    [DataContract]
    public class OrganizationInfoModel
    {
        /// <summary>
        /// Gets or Sets Industry
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public enum IndustryEnum
        {
            /// <summary>
            /// Enum Undefined for value: Undefined
            /// </summary>
            [EnumMember(Value = "Undefined")]
            Undefined = 1,
            /// <summary>
            /// Enum Accounting for value: Accounting
            /// </summary>
            [EnumMember(Value = "Accounting")]
            Accounting = 2,
            /// <summary>
            /// Enum Architectural for value: Architectural
            /// </summary>
            [EnumMember(Value = "Architectural")]
            Architectural = 3,
            /// <summary>
            /// Enum Business for value: Business
            /// </summary>
            [EnumMember(Value = "Business")]
            Business = 4,
            /// <summary>
            /// Enum ComputerSwHw for value: ComputerSwHw
            /// </summary>
            [EnumMember(Value = "ComputerSwHw")]
            ComputerSwHw = 5,
            /// <summary>
            /// Enum Consulting for value: Consulting
            /// </summary>
            [EnumMember(Value = "Consulting")]
            Consulting = 6,
            /// <summary>
            /// Enum Finance for value: Finance
            /// </summary>
            [EnumMember(Value = "Finance")]
            Finance = 7,
            /// <summary>
            /// Enum Insurance for value: Insurance
            /// </summary>
            [EnumMember(Value = "Insurance")]
            Insurance = 8,
            /// <summary>
            /// Enum Legal for value: Legal
            /// </summary>
            [EnumMember(Value = "Legal")]
            Legal = 9,
            /// <summary>
            /// Enum Manufacturing for value: Manufacturing
            /// </summary>
            [EnumMember(Value = "Manufacturing")]
            Manufacturing = 10,
            /// <summary>
            /// Enum Medical for value: Medical
            /// </summary>
            [EnumMember(Value = "Medical")]
            Medical = 11,
            /// <summary>
            /// Enum Other for value: Other
            /// </summary>
            [EnumMember(Value = "Other")]
            Other = 12,
            /// <summary>
            /// Enum RealEstate for value: RealEstate
            /// </summary>
            [EnumMember(Value = "RealEstate")]
            RealEstate = 13
        }
        /// <summary>
        /// Null leaves Industry out of the JSON entirely, rather than sending Undefined.
        /// </summary>
        [DataMember(Name="Industry", EmitDefaultValue=false)]
        public IndustryEnum? Industry { get; set; }
        /// <summary>
        /// The repository GUID is held as a string, so its format is not checked.
        /// </summary>
        [DataMember(Name="RepositoryGuid", EmitDefaultValue=false)]
        public string RepositoryGuid { get; set; }
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }
        [DataMember(Name="ContactName", EmitDefaultValue=false)]
        public string ContactName { get; set; }
        [DataMember(Name="Address", EmitDefaultValue=false)]
        public string Address { get; set; }
        [DataMember(Name="City", EmitDefaultValue=false)]
        public string City { get; set; }
        [DataMember(Name="State", EmitDefaultValue=false)]
        public string State { get; set; }
        [DataMember(Name="Country", EmitDefaultValue=false)]
        public string Country { get; set; }
        [DataMember(Name="Phone", EmitDefaultValue=false)]
        public string Phone { get; set; }
        [DataMember(Name="Zip", EmitDefaultValue=false)]
        public string Zip { get; set; }
        [DataMember(Name="Email", EmitDefaultValue=false)]
        public string Email { get; set; }
    }
}
