using PriraTor.Connectors.Manifest.Service;
using System.Collections.Generic;
using System.Linq;

namespace PriraTor.Integrations.Connectors.Service.Extensions
{
    /// <summary>
    /// Extension methods for ::IServiceActionInfo.
    /// </summary>
    public static class IServiceActionInfoExtensions
    {
        /// <summary>
        /// Whether or not this action collection contains an action of the type provided.
        /// </summary>
        /// <param name="actions">A ::IServiceActionInfo collection.</param>
        /// <param name="action_type">The action type to check for.</param>
        public static bool SupportsActionType(this IEnumerable<IServiceActionInfo> actions, ServiceActionTypes action_type)
        {
            // An empty collection gives false.
            return actions.Any(action => action.ActionType == action_type);
        }

        /// <summary>
        /// Gets all action informations that mach the provided action type.
        /// </summary>
        /// <param name="actions">A ::IServiceActionInfo collection.</param>
        /// <param name="action_type">The action type to check for.</param>
        public static IEnumerable<IServiceActionInfo> GetActionsOfType(this IEnumerable<IServiceActionInfo> actions, ServiceActionTypes action_type)
        {
            // The filter is lazily evaluated, so the source is enumerated again each time the
            // result is.
            return actions.Where(action => action.ActionType == action_type);
        }
    }
}
