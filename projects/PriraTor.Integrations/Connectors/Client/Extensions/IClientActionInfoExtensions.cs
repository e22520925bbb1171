/*
 * Extension helpers that filter a sequence of client action descriptions by ClientActionTypes,
 * either testing for any match or yielding the matches.
 */
using PriraTor.Connectors.Manifest.Client;

namespace PriraTor.Integrations.Connectors.Client.Extensions;

/// <summary>
/// Extensions added to the <see cref="IClientActionInfo"/>
/// </summary>
public static class IClientActionInfoExtensions
{
    public static bool SupportsActionType(this IEnumerable<IClientActionInfo> actions, ClientActionTypes action_type)
    {
        return actions.Any(action => action.ActionType == action_type);
    }

    /// <summary>
    /// Filtering is deferred, so the result re-reads actions on each enumeration.
    /// </summary>
    public static IEnumerable<IClientActionInfo> GetActionsOfType(this IEnumerable<IClientActionInfo> actions, ClientActionTypes action_type)
    {
        return actions.Where(action => action.ActionType == action_type);
    }
}
