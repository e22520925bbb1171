/*
 * Captures what is needed to start a workflow as three strings. It converts them to and from one
 * text of the form id::players::groups, with players and groups as comma-separated ids. One
 * constructor builds the strings from a flow definition and the chosen users and groups; the other
 * parses a text of the form ToString writes.
 */
using System;
using System.Linq;

namespace DorsaRix.Interfaces
{
    public class FlowStartProperties_Class
    {
        public string FlowDefinitionId;
        public string PlayerIds;
        public string GroupIds;

        public FlowStartProperties_Class(FlowDefinition_Class flow_definition, CoWorker_Class[] assigned_players, Group_Class[] assigned_groups)
        {
            string[] player_ids = null;
            string[] group_ids = null;

            // With no definition every field stays null, and ToString gives "::::".
            if (flow_definition == null)
            {
                return;
            }

            FlowDefinitionId = flow_definition.DefinitionID.ToString();

            // Flows without start-up players keep PlayerIds and GroupIds null, so definition 7
            // gives "7::::".
            if (!flow_definition.RequiresStartUpPlayers)
            {
                return;
            }

            if (assigned_players != null)
            {
                var length = assigned_players.Length;
                player_ids = new string[length];

                for (var count = 0; count < length; count++)
                {
                    player_ids[count] = assigned_players[count].UserID.ToString();
                }
            }

            if (assigned_groups != null)
            {
                var length = assigned_groups.Length;
                group_ids = new string[length];

                for (var count = 0; count < length; count++)
                {
                    group_ids[count] = assigned_groups[count].GroupID.ToString();
                }
            }

            // A null array becomes an empty list: definition 7, users 3 and 5 and no groups give
            // "7::3,5::".
            PlayerIds = string.Join(",", player_ids ?? new string[0]);
            GroupIds = string.Join(",", group_ids ?? new string[0]);
        }

        public FlowStartProperties_Class(string workflow_string)
        {
            if (string.IsNullOrEmpty(workflow_string)) { return; }

            // "7::3,5::" splits into "7", "3,5" and ""; a text with no separator keeps the whole
            // text as the id, with empty player and group lists.
            var properties = workflow_string.Split(new[] { "::" }, StringSplitOptions.None);

            FlowDefinitionId = properties[0];
            PlayerIds = properties.Length > 1 ? properties[1] : "";
            GroupIds = properties.Length > 2 ? properties[2] : "";
        }

        public override string ToString()
        {
            return $"{FlowDefinitionId}::{PlayerIds}::{GroupIds}";
        }
    }
}
