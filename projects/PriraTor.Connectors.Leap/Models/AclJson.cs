using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace PriraTor.Connectors.Leap.Models
{ 
    /// <summary>
    /// Contains the Access Control (ACL) settings for the card owners / staff as defined in the folder/card profile
    /// </summary>
    [DataContract]
    public class AclJson {
        /// <summary>
        /// Gets or Sets Enabled
        /// </summary>
        [DataMember(Name="enabled", EmitDefaultValue=false)]
        public bool? Enabled { get; set; }

        /// <summary>
        /// Gets or Sets StaffList
        /// </summary>
        [DataMember(Name="staffList", EmitDefaultValue=false)]
        public List<StaffRoleJson> StaffList { get; set; }

    }
}
