using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// ExecutionContext
    /// </summary>
    [DataContract]
    public class ExecutionContext
    {
        /// <summary>
        /// Gets or Sets FirmGUID
        /// </summary>
        [DataMember(Name = "firmGUID", EmitDefaultValue = false)]
        public string FirmGUID { get; set; }

        /// <summary>
        /// Gets or Sets FirmJSON
        /// </summary>
        [DataMember(Name = "firmJSON", EmitDefaultValue = false)]
        public object FirmJSON { get; set; }

        /// <summary>
        /// Gets or Sets MatterGUID
        /// </summary>
        [DataMember(Name = "matterGUID", EmitDefaultValue = false)]
        public string MatterGUID { get; set; }

        /// <summary>
        /// Gets or Sets MatterJSON
        /// </summary>
        [DataMember(Name = "matterJSON", EmitDefaultValue = false)]
        public object MatterJSON { get; set; }

        /// <summary>
        /// Gets or Sets CardGUID
        /// </summary>
        [DataMember(Name = "cardGUID", EmitDefaultValue = false)]
        public string CardGUID { get; set; }

        /// <summary>
        /// Gets or Sets CardJSON
        /// </summary>
        [DataMember(Name = "cardJSON", EmitDefaultValue = false)]
        public object CardJSON { get; set; }

        /// <summary>
        /// Gets or Sets DocumentGUID
        /// </summary>
        [DataMember(Name = "documentGUID", EmitDefaultValue = false)]
        public string DocumentGUID { get; set; }

        /// <summary>
        /// Gets or Sets DocumentJSON
        /// </summary>
        [DataMember(Name = "documentJSON", EmitDefaultValue = false)]
        public string DocumentJSON { get; set; }

        /// <summary>
        /// Gets or Sets DefaultFileId
        /// </summary>
        [DataMember(Name = "defaultFileId", EmitDefaultValue = false)]
        public string DefaultFileId { get; set; }

        /// <summary>
        /// Gets or Sets SessionId
        /// </summary>
        [DataMember(Name = "sessionId", EmitDefaultValue = false)]
        public string SessionId { get; set; }
    }
}
