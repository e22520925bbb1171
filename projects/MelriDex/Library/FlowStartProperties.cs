using System.Collections.Generic;

namespace PriraTor.Connectors.MelriDex.Library
{
    /// <summary>
    /// The workflow a document is submitted to, with the users and groups that take its first steps.
    /// </summary>
    public class FlowStartProperties
    {
        public int FlowDefinitionId { get; set; }

        public List<int> PlayerIds { get; set; }

        public List<int> GroupIds { get; set; }
    }
}
