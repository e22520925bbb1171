// Stands in for the Xero .NET SDK's model type: a file attached to a record.
using System;
using System.Runtime.Serialization;

namespace Xero.NetStandard.OAuth2.Model
{
    [DataContract]
    public class Attachment
    {
        [DataMember(Name = "AttachmentID", EmitDefaultValue = false)]
        public Guid? AttachmentID { get; set; }

        [DataMember(Name = "FileName", EmitDefaultValue = false)]
        public string FileName { get; set; }

        [DataMember(Name = "MimeType", EmitDefaultValue = false)]
        public string MimeType { get; set; }

        [DataMember(Name = "ContentLength", EmitDefaultValue = false)]
        public int? ContentLength { get; set; }
    }
}
