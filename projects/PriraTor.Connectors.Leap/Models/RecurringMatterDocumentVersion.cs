/*
 * Describes a single document version with an id, date, user and template details. Each property
 * is optional and is omitted from the output when null.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class RecurringMatterDocumentVersion
    {
        #region "Core members"
        [DataMember(Name = "documentVersionId", EmitDefaultValue = false)]
        public string DocumentVersionId { get; set; }

        [DataMember(Name = "date", EmitDefaultValue = false)]
        public DateTime? Date { get; set; }

        /// <summary>
        /// UserId is kept as a string here, so no GUID format is required when it is read.
        /// </summary>
        [DataMember(Name = "userId", EmitDefaultValue = false)]
        public string UserId { get; set; }

        [DataMember(Name = "type", EmitDefaultValue = false)]
        public string Type { get; set; }

        [DataMember(Name = "template", EmitDefaultValue = false)]
        public string Template { get; set; }

        [DataMember(Name = "templateId", EmitDefaultValue = false)]
        public string TemplateId { get; set; }
        #endregion
    }
}
