using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Manifest.Service;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PriraTor.Integrations.Connectors.Service.Extensions
{
    /// <summary>
    /// IOperationConext extensions.
    /// </summary>
    public static class IOperationContextExtensions
    {
        /// <summary>
        /// Gets a list action descriptors of the requested interface type for this connector instance.
        /// </summary>
        /// <typeparam name="T">The action provider type.</typeparam>
        /// <param name="operation_context">An IOperationContext instance.</param>
        /// <returns>A list of action descriptors.</returns>
        public static IEnumerable<IActionDescriptor> GetActionDescriptorsOfType<T>(this IOperationContext operation_context) where T : class, IActionProvider
        {
            // The match uses exact type equality, so descriptors whose interface derives from T,
            // or implements it, are not returned. The query is lazy, so ActionDescriptors is read
            // when the result is enumerated.
            return operation_context.ActionDescriptors.Where(i => i.InterfaceType == typeof(T));
        }

        /// <summary>
        /// Gets the connector's action provider instance with the specified id.
        /// </summary>
        /// <typeparam name="TActionProvider">The action interface type.</typeparam>
        /// <param name="operation_context">An IOperationContext instance.</param>
        /// <param name="action_id">The action provider id of the connector instance. This can be left null to use the default action provider</param>
        /// <returns>An SDK action interface.</returns>
        public static TActionProvider? GetActionProviderAllowingDefault<TActionProvider>(this IOperationContext operation_context, string? action_id, ILogger logger) where TActionProvider : class, IActionProvider
        {
            // Determine whether or not to get the default action provider
            if (string.IsNullOrEmpty(action_id))
            {
                logger.LogInformation($"Getting default action provider of type {typeof(TActionProvider).Name}");
                return operation_context.GetDefaultActionProviderOfType<TActionProvider>();
            }

            logger.LogInformation($"Getting action provider by id '{action_id}'");
            return operation_context.GetActionProviderById<TActionProvider>(action_id);
        }

        /// <summary>
        /// Gets the connector's action provider instance with the specified id.
        /// </summary>
        /// <typeparam name="TActionProvider">The action interface type.</typeparam>
        /// <param name="operation_context">An IOperationContext instance.</param>
        /// <param name="id">The action provider id of the connector instance.</param>
        /// <returns>An SDK action interface.</returns>
        public static TActionProvider? GetActionProviderById<TActionProvider>(this IOperationContext operation_context, string id) where TActionProvider : class, IActionProvider
        {
            var descriptor = operation_context.ActionDescriptors.FirstOrDefault(
                descriptor => descriptor.InterfaceType == typeof(TActionProvider) && string.Equals(descriptor.Id, id, StringComparison.CurrentCultureIgnoreCase));

            // This returns null when no descriptor matches. A new provider instance is created on
            // every call.
            return descriptor?.CreateInstance<TActionProvider>();
        }

        /// <summary>
        /// Gets the connector's default action provider instance of specified type.
        /// </summary>
        /// <typeparam name="TActionProvider">The action provider type.</typeparam>
        /// <param name="operation_context">An IOperationContext instance.</param>
        /// <returns>An SDK action interface.</returns>
        public static TActionProvider? GetDefaultActionProviderOfType<TActionProvider>(this IOperationContext operation_context) where TActionProvider : class, IActionProvider
        {
            // The default is simply the first descriptor with a matching type, in the order of
            // ActionDescriptors.
            var descriptor = operation_context.ActionDescriptors.FirstOrDefault(
                descriptor => descriptor.InterfaceType == typeof(TActionProvider));
            return descriptor?.CreateInstance<TActionProvider>();
        }
    }
}
