/*
 * Models one document attached to a recurring matter, mixing plain strings with two nested
 * objects. Version is read into a RecurringMatterMatterDocumentVersion. DocumentVersions holds the
 * latest version id and one RecurringMatterDocumentVersion. The class does not tie these together,
 * so the latest id and the nested versions may disagree.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class RecurringMatterDocument
    {
        #region "Core members"
        [DataMember(Name = "version", EmitDefaultValue = false)]
        public RecurringMatterMatterDocumentVersion Version { get; set; }

        /// <summary>
        /// DocumentId and the template, type and precedent ids are strings, so any text is
        /// accepted. MatterId is a Guid? and must parse as one on read.
        /// </summary>
        [DataMember(Name = "documentId", EmitDefaultValue = false)]
        public string DocumentId { get; set; }

        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }

        /// <summary>
        /// DeleteCode is a raw nullable int: 0 is written, and only null is dropped.
        /// </summary>
        [DataMember(Name = "deleteCode", EmitDefaultValue = false)]
        public int? DeleteCode { get; set; }

        [DataMember(Name = "toFrom", EmitDefaultValue = false)]
        public string ToFrom { get; set; }

        [DataMember(Name = "type", EmitDefaultValue = false)]
        public string Type { get; set; }

        [DataMember(Name = "matterId", EmitDefaultValue = false)]
        public Guid? MatterId { get; set; }

        [DataMember(Name = "staffInitials", EmitDefaultValue = false)]
        public string StaffInitials { get; set; }

        [DataMember(Name = "created", EmitDefaultValue = false)]
        public DateTime? Created { get; set; }

        [DataMember(Name = "transferMode", EmitDefaultValue = false)]
        public string TransferMode { get; set; }

        [DataMember(Name = "number", EmitDefaultValue = false)]
        public string Number { get; set; }

        [DataMember(Name = "precedentPrecedentId", EmitDefaultValue = false)]
        public string PrecedentPrecedentId { get; set; }

        /// <summary>
        /// A null DocumentVersions drops the whole documentVersions key rather than writing an
        /// empty object.
        /// </summary>
        [DataMember(Name = "documentVersions", EmitDefaultValue = false)]
        public RecurringMatterDocumentVersions DocumentVersions { get; set; }

        [DataMember(Name = "template", EmitDefaultValue = false)]
        public string Template { get; set; }

        [DataMember(Name = "templateId", EmitDefaultValue = false)]
        public string TemplateId { get; set; }

        [DataMember(Name = "documentTypeId", EmitDefaultValue = false)]
        public string DocumentTypeId { get; set; }

        [DataMember(Name = "source", EmitDefaultValue = false)]
        public string Source { get; set; }
        #endregion
    }
}
