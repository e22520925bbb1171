/*
 * Carries the context a session runs in: firm, matter, card and document identifiers, each paired
 * with JSON content, plus a default file id.
 */
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models {
    [DataContract]
    public class SessionExecutionContext {
        [DataMember(Name = "firmGUID", EmitDefaultValue = false)]
        public string FirmGUID { get; set; }
        /// <summary>
        /// FirmJSON, MatterJSON and CardJSON are typed object, so their shape is whatever the
        /// serializer builds, while DocumentJSON is a string holding text; every GUID member here
        /// is a string, not a Guid.
        /// </summary>
        [DataMember(Name = "firmJSON", EmitDefaultValue = false)]
        public object FirmJSON { get; set; }
        [DataMember(Name = "matterGUID", EmitDefaultValue = false)]
        public string MatterGUID { get; set; }
        [DataMember(Name = "matterJSON", EmitDefaultValue = false)]
        public object MatterJSON { get; set; }
        [DataMember(Name = "cardGUID", EmitDefaultValue = false)]
        public string CardGUID { get; set; }
        [DataMember(Name = "cardJSON", EmitDefaultValue = false)]
        public object CardJSON { get; set; }
        [DataMember(Name = "documentGUID", EmitDefaultValue = false)]
        public string DocumentGUID { get; set; }
        [DataMember(Name = "documentJSON", EmitDefaultValue = false)]
        public string DocumentJSON { get; set; }
        [DataMember(Name = "defaultFileId", EmitDefaultValue = false)]
        public string DefaultFileId { get; set; }
    }
}
