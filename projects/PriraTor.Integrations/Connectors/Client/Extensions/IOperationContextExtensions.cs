/*
 * Looks up action descriptors on an operation context by provider interface type and by ID,
 * comparing IDs case-insensitively under the current culture.
 * GetActionDescriptorByIdAllowingDefault builds on the ID lookup and, when no ID was given, falls
 * back to the first descriptor of the type and writes that descriptor's ID back to the caller.
 * GetActionProviderById goes one step further and creates the provider instance.
 */
using PriraTor.Connectors.Manifest.Client;
using PriraTor.Connectors.Sdk.Client;
using Microsoft.Extensions.Logging;

namespace PriraTor.Integrations.Connectors.Client.Extensions;

public static class IOperationContextExtensions
{
    /// <summary>
    /// Types must match exactly, so a descriptor registered under a derived interface is not
    /// returned.
    /// </summary>
    public static IEnumerable<IActionDescriptor> GetActionDescriptorsOfType<T>(this IOperationContext operation_context)
        where T : IActionProvider
    {
        // Return all descriptors that match the action provider interface type.
        return operation_context.ActionDescriptors
            .Where(i => i.InterfaceType == typeof(T));
    }

    public static IActionDescriptor? GetActionDescriptorById<TActionProvider>(
        this IOperationContext operation_context,
        string id)
        where TActionProvider : IActionProvider
    {
        // Find a descriptor of the requested action provider type by its ID (case-insensitive).
        return operation_context
            .GetActionDescriptorsOfType<TActionProvider>()
            .FirstOrDefault(descriptor => string.Equals(descriptor.Id, id, StringComparison.CurrentCultureIgnoreCase));
    }

    public static IActionDescriptor? GetActionDescriptorByIdAllowingDefault<T>(
        this IOperationContext operation_context,
        ref string? action_id,
        ILogger logger)
        where T : class, IActionProvider
    {
        // Null becomes empty so the ID lookup has a string to compare; an empty ID then matches
        // only a descriptor whose ID is empty.
        string id = action_id ?? string.Empty;

        logger.LogInformation($"Getting {typeof(T).Name} action provider '{action_id}'");
        var descriptor = operation_context.GetActionDescriptorById<T>(id);
        if (descriptor is null)
        {
            // Example: with action_id null and matching descriptors "A" then "B", the result is
            // "A" and action_id is set to "A". A non-empty ID that matches nothing gets no
            // fallback and returns null after the warning.
            if (string.IsNullOrEmpty(action_id))
            {
                descriptor = operation_context.GetActionDescriptorsOfType<T>().FirstOrDefault();
                if (descriptor is not null)
                {
                    logger.LogInformation($"Falling back to first {typeof(T).Name} action provider '{descriptor.Id}'");
                    action_id = descriptor.Id;
                }
            }
            if (descriptor is null)
            {
                logger.LogWarning($"Could not find {typeof(T).Name} action provider '{action_id}'");
            }
        }
        return descriptor;
    }

    public static TActionProvider? GetActionProviderById<TActionProvider>(
        this IOperationContext operation_context,
        string id)
        where TActionProvider : class, IActionProvider
    {
        // Find a descriptor of the requested action provider type by its ID (case-insensitive).
        var descriptor = operation_context.ActionDescriptors
            .FirstOrDefault(descriptor => descriptor.InterfaceType == typeof(TActionProvider)
                                          && string.Equals(descriptor.Id, id, StringComparison.CurrentCultureIgnoreCase));

        if (descriptor is null)
        {
            // No descriptor found with matching ID and type.
            return null;
        }

        // Create the action provider instance using the descriptor.
        return descriptor.CreateInstance<TActionProvider>();
    }
}
