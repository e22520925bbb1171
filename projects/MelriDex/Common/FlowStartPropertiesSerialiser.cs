using System;
using System.Linq;
using PriraTor.Connectors.MelriDex.Library;

namespace PriraTor.Connectors.MelriDex.Common
{
    /// <summary>
    /// Converts flow start properties to and from a "::"-separated string: the definition id, then
    /// comma-separated player ids, then comma-separated group ids.
    /// </summary>
    public static class FlowStartPropertiesSerialiser
    {
        public static string Serialise(FlowStartProperties flow)
        {
            string ret = flow.FlowDefinitionId.ToString();
            // Players are written when set, and groups only after players, so a flow with just a
            // group list serialises to the bare definition id.
            if (flow.PlayerIds != null)
            {
                // Add the player list
                ret += "::" + string.Join(",", flow.PlayerIds.Select(coworker_id => coworker_id.ToString()));

                // add the group list
                if (flow.GroupIds != null)
                    ret += "::" + string.Join(",", flow.GroupIds.Select(group_d => group_d.ToString()));
            }
            return ret;
        }

        public static FlowStartProperties Deserialise(string input)
        {
            // StringSplitOptions.None keeps empty segments, so "5::::3" still puts the group list
            // in the third slot.
            var items = input.Split(new string[] { "::" }, StringSplitOptions.None);
            FlowStartProperties ret = new FlowStartProperties();
            // Throws FormatException when the first segment is not an integer; an empty input
            // throws too.
            ret.FlowDefinitionId = Convert.ToInt32(items[0]);
            if (items.Length > 1)
            {
                // RemoveEmptyEntries turns an empty list segment into an empty list and not a
                // parse error.
                var playerSplit = items[1].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                ret.PlayerIds = playerSplit.Select(i => Convert.ToInt32(i)).ToList();
            }
            if (items.Length > 2)
            {
                var groupSplit = items[2].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                ret.GroupIds = groupSplit.Select(i => Convert.ToInt32(i)).ToList();
            }
            return ret;
        }
    }
}
