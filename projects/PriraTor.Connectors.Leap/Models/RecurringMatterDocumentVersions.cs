/*
 * Wraps the id of the latest document version and one nested version record, which
 * RecurringMatterDocument carries as its documentVersions value.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class RecurringMatterDocumentVersions
    {
        #region "Core members"
        [DataMember(Name = "latestDocumentVersionId", EmitDefaultValue = false)]
        public Guid? LatestDocumentVersionId { get; set; }

        [DataMember(Name = "documentVersion", EmitDefaultValue = false)]
        public RecurringMatterDocumentVersion DocumentVersion { get; set; }
        #endregion
    }
}
