/*
 * Holds four string values under the keys client, otherSide, otherSideSolicitor and
 * otherSideInsurer.
 */
namespace PriraTor.Connectors.Leap.ApiClients.Models
{
    using System.Runtime.Serialization;
    
    [DataContract]
    public class SubstitutionJson
    {
        /// <summary>
        /// The property is named _Client, but the Name argument keeps its wire key as client.
        /// </summary>
        [DataMember(Name = "client", EmitDefaultValue = false)]	
        public string _Client { get; set; }		
        [DataMember(Name = "otherSide", EmitDefaultValue = false)]	
        public string OtherSide { get; set; }		
        [DataMember(Name = "otherSideSolicitor", EmitDefaultValue = false)]	
        public string OtherSideSolicitor { get; set; }		
        [DataMember(Name = "otherSideInsurer", EmitDefaultValue = false)]	
        public string OtherSideInsurer { get; set; }		
    }
}
