using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// A set of standardized metadata that is available for all profile types.
    /// </summary>
    [DataContract]
    public class StandardAttributes
    { 
        /// <summary>
        /// Optionally specify the DateTime that the Orginal Document was last modified. This value defaults to the current date and time.
        /// </summary>
        /// <value>Optionally specify the DateTime that the Orginal Document was last modified. This value defaults to the current date and time.</value>
        [DataMember(Name="OriginalDocumentModifiedDate", EmitDefaultValue=false)]
        public DateTime? OriginalDocumentModifiedDate { get; set; }


        /// <summary>
        /// The unique ID for the document.
        /// </summary>
        /// <value>The unique ID for the document.</value>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }

        /// <summary>
        /// The unique ID for the cabinet to which this document belongs.
        /// </summary>
        /// <value>The unique ID for the cabinet to which this document belongs.</value>
        [DataMember(Name="envId", EmitDefaultValue=false)]
        public string EnvId { get; set; }

        /// <summary>
        /// Document Name
        /// </summary>
        /// <value>Document Name</value>
        [DataMember(Name="name", EmitDefaultValue=false)]
        public string Name { get; set; }

        /// <summary>
        /// Document file type
        /// </summary>
        /// <value>Document file type</value>
        [DataMember(Name="ext", EmitDefaultValue=false)]
        public string Ext { get; set; }

        /// <summary>
        /// Document file size
        /// </summary>
        /// <value>Document file size</value>
        [DataMember(Name="size", EmitDefaultValue=false)]
        public long? Size { get; set; }

        /// <summary>
        /// Unlike most models in this namespace, these wire names are camelCase ("createdBy", "id",
        /// "envId"). Renaming a DataMember Name to PascalCase would stop this member from matching
        /// the JSON. A null value is omitted on output.
        /// </summary>
        [DataMember(Name="createdBy", EmitDefaultValue=false)]
        public string CreatedBy { get; set; }

        /// <summary>
        /// User who created the document or checked in the document in back ground processing
        /// </summary>
        /// <value>User who created the document or checked in the document in back ground processing</value>
        [DataMember(Name="createdByGuid", EmitDefaultValue=false)]
        public string CreatedByGuid { get; set; }

        /// <summary>
        /// File create datetime
        /// </summary>
        /// <value>File create datetime</value>
        [DataMember(Name="created", EmitDefaultValue=false)]
        public DateTime? Created { get; set; }

        /// <summary>
        /// Holds the name of the last modifier as a string, paired with ModifiedByGuid below. Both
        /// keep the lowercase wire spelling used throughout this class.
        /// </summary>
        [DataMember(Name="modifiedBy", EmitDefaultValue=false)]
        public string ModifiedBy { get; set; }

        /// <summary>
        /// Carries the modifier's identifier as a plain string, with no GUID parsing done here.
        /// When null it is omitted from the JSON, the same as CreatedByGuid.
        /// </summary>
        [DataMember(Name="modifiedByGuid", EmitDefaultValue=false)]
        public string ModifiedByGuid { get; set; }

        /// <summary>
        /// Document modified date time
        /// </summary>
        /// <value>Document modified date time</value>
        [DataMember(Name="modified", EmitDefaultValue=false)]
        public DateTime? Modified { get; set; }

        /// <summary>
        /// Linked documents returns in an array
        /// </summary>
        /// <value>Linked documents returns in an array</value>
        [DataMember(Name="linkedDocuments", EmitDefaultValue=false)]
        public List<string> LinkedDocuments { get; set; }

        /// <summary>
        /// A reference to the document that is being cloned. Setting this property will cause the new document to be created in the same cabinet, in the same folder, with the same values,as the original.
        /// </summary>
        /// <value>A reference to the document that is being cloned. Setting this property will cause the new document to be created in the same cabinet, in the same folder, with the same values,as the original.</value>
        [DataMember(Name="originalDocumentNumber", EmitDefaultValue=false)]
        public string OriginalDocumentNumber { get; set; }

        /// <summary>
        /// Optionally specify the version of the document to clone. This value defaults to the current version of the document.
        /// </summary>
        /// <value>Optionally specify the version of the document to clone. This value defaults to the current version of the document.</value>
        [DataMember(Name="originalDocumentVersion", EmitDefaultValue=false)]
        public int? OriginalDocumentVersion { get; set; }
    }
}
