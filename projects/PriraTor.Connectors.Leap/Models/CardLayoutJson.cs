using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace PriraTor.Connectors.Leap.Models
{ 
    /// <summary>
    /// This JSON part contain the parent-child relationship information of each related card relevant to the application context
    /// </summary>
    [DataContract]
    public class CardLayoutJson {
        /// <summary>
        /// Table ID for the given card id related to the contact
        /// </summary>
        /// <value>Table ID for the given card id related to the contact</value>
        [DataMember(Name="__tableId", EmitDefaultValue=false)]
        public string TableId { get; set; }

    }
}
