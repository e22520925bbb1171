/*
 * Carries the command IDs a client selects, serialized under cid_SelectedIds.
 */
using System.Runtime.Serialization;
using ServiceStack;
namespace IXVEVO.GARROLOR.ServiceModel
{
    public class CommandsIdsEnabledParameters
    {
        [DataMember(Name = "cid_SelectedIds")]
        public CommandIds[] cid_SelectedIds { get; set; }

    }

}
