using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{ 
    /// <summary>
    /// Every member is nullable and marked EmitDefaultValue=false, so any field left unset is
    /// dropped from the JSON rather than written as null, zero or false. A false IsLatest, Official
    /// or Locked is also dropped, because false is the default for bool and EmitDefaultValue=false
    /// omits default values. The JSON names match the property names exactly, in PascalCase, unlike
    /// the camelCase visualisation models. Source is kept as a raw integer rather than an enum, so
    /// any value the service sends is accepted as it is. Size is a long so that byte counts above
    /// the int range, about two gigabytes, still fit.
    /// </summary>
    [DataContract]
    public class Version
    {
        /// <summary>
        /// Gets or Sets Number
        /// </summary>
        [DataMember(Name="Number", EmitDefaultValue=false)]
        public int? Number { get; set; }

        /// <summary>
        /// Gets or Sets Label
        /// </summary>
        [DataMember(Name="Label", EmitDefaultValue=false)]
        public string Label { get; set; }

        /// <summary>
        /// Gets or Sets IsLatest
        /// </summary>
        [DataMember(Name="IsLatest", EmitDefaultValue=false)]
        public bool? IsLatest { get; set; }

        /// <summary>
        /// Gets or Sets Created
        /// </summary>
        [DataMember(Name="Created", EmitDefaultValue=false)]
        public DateTime? Created { get; set; }

        /// <summary>
        /// Gets or Sets CreatedBy
        /// </summary>
        [DataMember(Name="CreatedBy", EmitDefaultValue=false)]
        public string CreatedBy { get; set; }

        /// <summary>
        /// Gets or Sets CreatedByGuid
        /// </summary>
        [DataMember(Name="CreatedByGuid", EmitDefaultValue=false)]
        public string CreatedByGuid { get; set; }

        /// <summary>
        /// Gets or Sets Source
        /// </summary>
        [DataMember(Name="Source", EmitDefaultValue=false)]
        public int? Source { get; set; }

        /// <summary>
        /// Gets or Sets Description
        /// </summary>
        [DataMember(Name="Description", EmitDefaultValue=false)]
        public string Description { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets Official
        /// </summary>
        [DataMember(Name="Official", EmitDefaultValue=false)]
        public bool? Official { get; set; }

        /// <summary>
        /// Gets or Sets Locked
        /// </summary>
        [DataMember(Name="Locked", EmitDefaultValue=false)]
        public bool? Locked { get; set; }

        /// <summary>
        /// Gets or Sets Ext
        /// </summary>
        [DataMember(Name="Ext", EmitDefaultValue=false)]
        public string Ext { get; set; }

        /// <summary>
        /// Gets or Sets Modified
        /// </summary>
        [DataMember(Name="Modified", EmitDefaultValue=false)]
        public DateTime? Modified { get; set; }

        /// <summary>
        /// Gets or Sets ModifiedBy
        /// </summary>
        [DataMember(Name="ModifiedBy", EmitDefaultValue=false)]
        public string ModifiedBy { get; set; }

        /// <summary>
        /// Gets or Sets ModifiedByGuid
        /// </summary>
        [DataMember(Name="ModifiedByGuid", EmitDefaultValue=false)]
        public string ModifiedByGuid { get; set; }

        /// <summary>
        /// Gets or Sets DeliveryRevoked
        /// </summary>
        [DataMember(Name="DeliveryRevoked", EmitDefaultValue=false)]
        public bool? DeliveryRevoked { get; set; }

        /// <summary>
        /// Gets or Sets Annotations
        /// </summary>
        [DataMember(Name="Annotations", EmitDefaultValue=false)]
        public bool? Annotations { get; set; }

        /// <summary>
        /// Gets or Sets Wopi
        /// </summary>
        [DataMember(Name="Wopi", EmitDefaultValue=false)]
        public string Wopi { get; set; }

        /// <summary>
        /// Gets or Sets FlexStoreId
        /// </summary>
        [DataMember(Name="FlexStoreId", EmitDefaultValue=false)]
        public string FlexStoreId { get; set; }

        /// <summary>
        /// Gets or Sets BlockRegistration
        /// </summary>
        [DataMember(Name="BlockRegistration", EmitDefaultValue=false)]
        public BlockReg BlockRegistration { get; set; }

        /// <summary>
        /// Gets or Sets Attachments
        /// </summary>
        [DataMember(Name="Attachments", EmitDefaultValue=false)]
        public List<VersionAttachment> Attachments { get; set; }

        /// <summary>
        /// Gets or Sets Search
        /// </summary>
        [DataMember(Name="Search", EmitDefaultValue=false)]
        public VersionSearchInfo Search { get; set; }

        /// <summary>
        /// Gets or Sets Size
        /// </summary>
        [DataMember(Name="Size", EmitDefaultValue=false)]
        public long? Size { get; set; }

        /// <summary>
        /// Gets or Sets OCRDate
        /// </summary>
        [DataMember(Name="OCRDate", EmitDefaultValue=false)]
        public DateTime? OCRDate { get; set; }
    }
}
