using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// Payload item for an attachment on a diary task or on-the-fly email. Every member is nullable
    /// and sets EmitDefaultValue false, so any unset field is left out of the serialized JSON
    /// rather than sent as null.
    /// </summary>
    [DataContract]
    public class DiaryAttachment
    { 
        /// <summary>
        /// Document type of Type
        /// </summary>
        [DataMember(Name="type", EmitDefaultValue=false)]
        public Nullable<TypeEnum> Type { get; set; }
    

        /// <summary>
        /// Allows setting of the document format
        /// </summary>
        [DataMember(Name="format", EmitDefaultValue=false)]
        public Nullable<FormatEnum> Format { get; set; }
    
        /// <summary>
        /// ID of the attached document
        /// </summary>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
        /// <summary>
        /// Name, File name, pin name and extension
        /// </summary>
        [DataMember(Name="name", EmitDefaultValue=false)]
        public string Name { get; set; }
        /// <summary>
        /// signed url to display attachment
        /// </summary>
        [DataMember(Name="fileUrl", EmitDefaultValue=false)]
        public string FileUrl { get; set; }
        /// <summary>
        /// auth token to display attachment
        /// </summary>
        [DataMember(Name="token", EmitDefaultValue=false)]
        public string Token { get; set; }

        /// <summary>
        /// Allowed values of Format
        /// </summary>
        public enum FormatEnum : int
        {
            /// <summary>
            /// Only the numeric values 0 and 1 are declared, and Format is sent as that number. The
            /// names carry no meaning, so check the service's codes before adding a member.
            /// </summary>
            NUMBER_0 = 0,
            NUMBER_1 = 1,
        }

        /// <summary>
        /// Allowed values of Type
        /// </summary>
        public enum TypeEnum : int
        {
            /// <summary>
            /// Type is sent as its integer 0, 1 or 2. Any other number cast into this enum is still
            /// serialized as a number.
            /// </summary>
            NUMBER_0 = 0,
            NUMBER_1 = 1,
            NUMBER_2 = 2,
        }
    }
}
