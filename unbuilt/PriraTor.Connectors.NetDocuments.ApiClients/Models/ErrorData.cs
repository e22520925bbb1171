/*
 * Maps an error body with the lowercase keys "error", "message", "details" and "conflictType", all
 * kept as strings; any key missing from the payload leaves its property null.
 */
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    [DataContract()]
    public class ErrorData
    {
        #region /* FIELD */ Members

        [DataMember(Name = "error", EmitDefaultValue = false)]
        public string Error { get; set; }

        [DataMember(Name = "message", EmitDefaultValue = false)]
        public string Message { get; set; }

        [DataMember(Name = "details", EmitDefaultValue = false)]
        public string Details { get; set; }

        [DataMember(Name = "conflictType", EmitDefaultValue = false)]
        public string ConflictType { get; set; }

        #endregion // END "FIELD { get; set; }" Members
    }
}
