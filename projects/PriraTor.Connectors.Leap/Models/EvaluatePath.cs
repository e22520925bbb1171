using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// /api/oneplace/code/v3.0/expression/path/full?region={region}&amp;objectId={objectId}&amp;path={path}&amp;params={params}
    /// </summary>
    [DataContract]
    public class EvaluatePath
    {
        /// <summary>
        /// Region where data is stored. Can be AU (default) or UK, or CA.
        /// </summary>
        /// <value>Region where data is stored. Can be AU (default) or UK, or CA.</value>
        [DataMember(Name = "region", EmitDefaultValue = false)]
        public string Region { get; set; }

        /// <summary>
        /// unq_id of Firm where the query needs to take place
        /// </summary>
        /// <value>unq_id of Firm where the query needs to take place</value>
        [DataMember(Name = "firmId", EmitDefaultValue = false)]
        public string FirmId { get; set; }

        /// <summary>
        /// unq_id of Matter where the query needs to take place. Required when query is matter-specific. Otherwise blank.
        /// </summary>
        /// <value>unq_id of Matter where the query needs to take place. Required when query is matter-specific. Otherwise blank.</value>
        [DataMember(Name = "matterId", EmitDefaultValue = false)]
        public string MatterId { get; set; }

        /// <summary>
        /// Gets or Sets Path
        /// </summary>
        [DataMember(Name = "path", EmitDefaultValue = false)]
        public string Path { get; set; }

        /// <summary>
        /// Gets or Sets ObjectId
        /// </summary>
        [DataMember(Name = "objectId", EmitDefaultValue = false)]
        public string ObjectId { get; set; }

        /// <summary>
        /// Gets or Sets DefaultFileId
        /// </summary>
        [DataMember(Name = "defaultFileId", EmitDefaultValue = false)]
        public string DefaultFileId { get; set; }
        /// <summary>
        /// Gets or Sets Params
        /// </summary>
        [DataMember(Name = "params", EmitDefaultValue = false)]
        public List<string> Params { get; set; }
    }
}
