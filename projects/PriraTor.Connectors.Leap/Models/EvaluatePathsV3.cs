using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// /api/oneplace/code/v3.0/expression/paths
    /// </summary>
    [DataContract]
    public class EvaluatePathsV3
    {
        /// <summary>
        /// Gets or Sets ExecutionContext
        /// </summary>
        [DataMember(Name = "executionContext", EmitDefaultValue = false)]
        public ExecutionContext ExecutionContext { get; set; }
        /// <summary>
        /// Gets or Sets Paths
        /// </summary>
        [DataMember(Name = "paths", EmitDefaultValue = false)]
        public List<string> Paths { get; set; }

        /// <summary>
        /// unq_id of any object where the path request uses the object as the focal object
        /// </summary>
        /// <value>unq_id of any object where the path request uses the object as the focal object</value>
        [DataMember(Name = "objectId", EmitDefaultValue = false)]
        public string ObjectId { get; set; }

        /// <summary>
        /// Gets or Sets IncludeDefaults
        /// </summary>
        [DataMember(Name = "includeDefaults", EmitDefaultValue = false)]
        public bool? IncludeDefaults { get; set; }

        /// <summary>
        /// Gets or Sets Params
        /// </summary>
        [DataMember(Name = "params", EmitDefaultValue = false)]
        public object Params { get; set; }
    }
}
