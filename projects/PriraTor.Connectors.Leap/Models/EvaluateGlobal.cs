using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// /api/oneplace/code/v3.0/expression/global?region={region}&amp;globalName={globalName}
    /// </summary>
    [DataContract]
    public class EvaluateGlobal
    {
        /// <summary>
        /// Region where data is stored, Can be AU (default) or UK, or CA.
        /// </summary>
        /// <value>Region where data is stored, Can be AU (default) or UK, or CA.</value>
        [DataMember(Name = "region", EmitDefaultValue = false)]
        public string Region { get; set; }

        /// <summary>
        /// unq_id of Firm.
        /// </summary>
        /// <value>unq_id of Firm.</value>
        [DataMember(Name = "firmId", EmitDefaultValue = false)]
        public string FirmId { get; set; }

        /// <summary>
        /// unq_id of Matter. Required when global is matter-specific. Otherwise blank.
        /// </summary>
        /// <value>unq_id of Matter. Required when global is matter-specific. Otherwise blank.</value>
        [DataMember(Name = "matterId", EmitDefaultValue = false)]
        public string MatterId { get; set; }

        /// <summary>
        /// Gets or Sets GlobalName
        /// </summary>
        [DataMember(Name = "globalName", EmitDefaultValue = false)]
        public string GlobalName { get; set; }

        /// <summary>
        /// Gets or Sets DefaultFileId
        /// </summary>
        [DataMember(Name = "defaultFileId", EmitDefaultValue = false)]
        public string DefaultFileId { get; set; }

        /// <summary>
        /// Gets or Sets IncludeCalculations
        /// </summary>
        [DataMember(Name = "includeCalculations", EmitDefaultValue = false)]
        public bool? IncludeCalculations { get; set; }

        /// <summary>
        /// Gets or Sets IncludeDefaults
        /// </summary>
        [DataMember(Name = "includeDefaults", EmitDefaultValue = false)]
        public bool? IncludeDefaults { get; set; }
    }
}
