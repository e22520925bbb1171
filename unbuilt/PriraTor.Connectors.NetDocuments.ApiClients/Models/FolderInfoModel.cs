using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// the return type for get folder
    /// </summary>
    [DataContract]
    public class FolderInfoModel
    {

        /// <summary>
        /// Folder policies 
        /// </summary>
        [DataMember(Name = "DlpPolicies", EmitDefaultValue = false)]
        public DlpPolicyInfoSet DlpPolicies { get; set; }

        /// <summary>
        /// Standard attributes of the folder. The JSON name is lower camel case, unlike the other
        /// members, and differs from the property name. Keep it as written when renaming.
        /// </summary>
        [DataMember(Name = "standardAttributes", EmitDefaultValue = false)]
        public StandardAttributes Attributes { get; set; }

        /// <summary>
        /// Folder status 
        /// </summary>
        [DataMember(Name = "Status", EmitDefaultValue = false)]
        public StatusAttributes Status { get; set; }

        /// <summary>
        /// Miscellaneous information both on the file and the associated version
        /// </summary>
        [DataMember(Name = "Misc", EmitDefaultValue = false)]
        public MiscellaneousInformation Misc { get; set; }

        /// <summary>
        /// Custom attributes of the folder. The element type comes from the Requests namespace, so
        /// changes to that request model also change how this response is read. When the list is
        /// null it is left out of serialized output.
        /// </summary>
        [DataMember(Name = "customAttributes", EmitDefaultValue = false)]
        public List<PriraTor.Connectors.NetDocuments.ApiClients.Models.Requests.CustomAttributeInfoModel> CustomAttributes { get; set; }
    }
}
