using System.Collections.Generic;
using Microsoft.Extensions.DependencyInjection;

namespace PriraTor.Connectors.Sdk.Client;

/// <summary>Gives a connector the shared UI services (form tools, window manager...) the host registered.</summary>
public static class SharedUIServiceCollectionExtensions
{
    /// <summary>The shared UI services; the host's UI composition adds them once per process.</summary>
    public static IList<ServiceDescriptor> SharedUIServices { get; } = new List<ServiceDescriptor>();

    public static IServiceCollection AddSharedUI(this IServiceCollection services)
    {
        lock (SharedUIServices)
        {
            foreach (var descriptor in SharedUIServices)
            {
                if (!services.Contains(descriptor))
                    services.Add(descriptor);
            }
        }
        return services;
    }
}
