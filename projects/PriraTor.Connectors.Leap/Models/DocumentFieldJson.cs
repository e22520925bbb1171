/*
 * Holds one named field value of a document, with an optional table id and order; every value is
 * carried as a string.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class DocumentFieldJson
    { 
        /// <summary>
        /// Unlike the other keys, ElementName starts with a capital; the Name attribute sets the
        /// exact key used.
        /// </summary>
        [DataMember(Name="ElementName", EmitDefaultValue=false)]
        public string ElementName { get; set; }
        [DataMember(Name="tableId", EmitDefaultValue=false)]
        public string TableId { get; set; }
        [DataMember(Name="order", EmitDefaultValue=false)]
        public Nullable<int> Order { get; set; }
        [DataMember(Name="fieldId", EmitDefaultValue=false)]
        public string FieldId { get; set; }
        [DataMember(Name="name", EmitDefaultValue=false)]
        public string Name { get; set; }
        [DataMember(Name="value", EmitDefaultValue=false)]
        public string Value { get; set; }
    }
}
