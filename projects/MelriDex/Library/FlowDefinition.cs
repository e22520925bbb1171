using System.Xml.Linq;

namespace PriraTor.Connectors.MelriDex.Library
{
    /// <summary>
    /// A workflow a document can be submitted to.
    /// </summary>
    public class FlowDefinition
    {
        public FlowDefinition(XElement element)
        {
            DefinitionId = (int)element.Attribute("FlowDefID");
            Name = (string)element.Attribute("FlowName");
            RequiresStartUpPlayers = (bool)element.Attribute("RequiresStartUpPlayers");
        }

        public int DefinitionId { get; }

        public string Name { get; }

        /// <summary>
        /// Whether the users and groups that take part must be named when the flow starts.
        /// </summary>
        public bool RequiresStartUpPlayers { get; }
    }
}
