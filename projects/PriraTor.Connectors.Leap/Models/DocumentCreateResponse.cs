using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// Reply to DocumentCreate. PUT the file body to SignedUrl, and use DocumentId for later reads.
    /// Send attachment data to the urls in Attachments.
    /// </summary>
    [DataContract]
    public class DocumentCreateResponse
    { 
        /// <summary>
        /// Url provided that can be used to upload the document using HTTP PUT 
        /// </summary>
        [DataMember(Name="signedUrl", EmitDefaultValue=false)]
        public string SignedUrl { get; set; }
        /// <summary>
        /// UUID Id to be used to call get
        /// </summary>
        [DataMember(Name="documentId", EmitDefaultValue=false)]
        public Nullable<Guid> DocumentId { get; set; }
        /// <summary>
        /// UUID id of the latest version captured
        /// </summary>
        [DataMember(Name="latestVersionId", EmitDefaultValue=false)]
        public Nullable<Guid> LatestVersionId { get; set; }
        /// <summary>
        /// List of signed urls to POST to the for attachment file data
        /// </summary>
        [DataMember(Name="attachments", EmitDefaultValue=false)]
        public List<string> Attachments { get; set; }
    }
}
