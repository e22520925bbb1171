/*
 * Carries a matter's file number and its combined client-and-description text as strings, plus
 * LABillingMode and LABillingStage as nullable integers. Members left null are dropped on
 * serialization, and missing keys read as null.
 */
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class MatterInfoInitializationData
    {
        [DataMember(Name = "FileNumberString", EmitDefaultValue = false)]
        public string FileNumberString { get; set; }

        [DataMember(Name = "ClientAndDescription", EmitDefaultValue = false)]
        public string ClientAndDescription { get; set; }

        [DataMember(Name = "LABillingMode", EmitDefaultValue = false)]
        public int? LABillingMode { get; set; }

        [DataMember(Name = "LABillingStage", EmitDefaultValue = false)]
        public int? LABillingStage { get; set; }
    }
}
