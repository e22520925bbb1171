using System;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace  PriraTor.Connectors.Leap.Models
{ 
    /// <summary>
    /// Contains the data of the addin (base64EncodedData) requested by the user to be added. Superadmin needs to approve this before integration can be used.
    /// </summary>
    [DataContract]
    public class AddinRequestRecord {
        /// <summary>
        /// id of the request
        /// </summary>
        /// <value>id of the request</value>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public Guid? Id { get; set; }

        /// <summary>
        /// Gets or Sets AddinUrl
        /// </summary>
        [DataMember(Name="addinUrl", EmitDefaultValue=false)]
        public string AddinUrl { get; set; }

        /// <summary>
        /// base64EncodedData of addin json definition
        /// </summary>
        /// <value>base64EncodedData of addin json definition</value>
        [DataMember(Name="base64EncodedData", EmitDefaultValue=false)]
        public string Base64EncodedData { get; set; }

        /// <summary>
        /// id of the firm who sent request
        /// </summary>
        /// <value>id of the firm who sent request</value>
        [DataMember(Name="firmId", EmitDefaultValue=false)]
        public Guid? FirmId { get; set; }

        /// <summary>
        /// id of the user from this firm who sent request
        /// </summary>
        /// <value>id of the user from this firm who sent request</value>
        [DataMember(Name="userId", EmitDefaultValue=false)]
        public Guid? UserId { get; set; }

        /// <summary>
        /// createdDate of this request
        /// </summary>
        /// <value>createdDate of this request</value>
        [DataMember(Name="createdDate", EmitDefaultValue=false)]
        public DateTime? CreatedDate { get; set; }

    }
}
