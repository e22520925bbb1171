/*
 * Reads a workflow definition's id, name and RequiresStartUpPlayers flag from XML node attributes;
 * FlowStartProperties_Class checks that flag to decide whether to record players and groups.
 */
using System;
using System.Xml;

namespace DorsaRix.Interfaces
{
    public class FlowDefinition_Class
    {
        public FlowDefinition_Class(XmlNode node)
        {
            _definitionId = Int32.Parse(node.Attributes["FlowDefID"].Value);
            _flowName = node.Attributes["FlowName"].Value;
            // Boolean.Parse throws FormatException on text other than True or False.
            _requiresStartUpPlayers = Boolean.Parse(node.Attributes["RequiresStartUpPlayers"].Value);
        }

        public int DefinitionID => _definitionId;

        public string Name => _flowName;

        public bool RequiresStartUpPlayers => _requiresStartUpPlayers;

        #region Private Properties
        private int _definitionId;
        private string _flowName;
        private bool _requiresStartUpPlayers;
        #endregion
    }
}
