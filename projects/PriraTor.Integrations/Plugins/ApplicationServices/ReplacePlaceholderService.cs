using PriraTor.PluginHost.Shared.ApplicationServices;
using PriraTor.PluginHost.Shared.ApplicationServices.Contracts;
using Microsoft.Extensions.Logging;

namespace PriraTor.Integrations.Plugins.ApplicationServices;

/// <summary>
/// Represents the service responsible for replacing placeholders.
/// This class provides methods to handle placeholder replacement operations.
/// </summary>
internal sealed class ReplacePlaceholderService : IReplacePlaceholderService
{
    /// <summary>
    /// Provides access to the current plugin context.
    /// </summary>
    private readonly IPluginContextAccessor _pluginContextAccessor;

    /// <summary>
    /// The logger used to report failed replacements.
    /// </summary>
    private readonly ILogger _logger;

    /// <summary>
    /// Represents the `ReplacePlaceholderService` class that implements the `IReplacePlaceholderService` interface.
    /// </summary>
    public ReplacePlaceholderService(IPluginContextAccessor plugin_context_accessor, ILogger logger)
    {
        _pluginContextAccessor = plugin_context_accessor;
        _logger = logger;
    }

    /// <summary>
    ///  Replaces the placeholders in the input text with their corresponding values.
    /// </summary>
    /// <param name="request">The request object containing the input text and the flag to include secure placeholders.</param>
    /// <returns>The result of the replacement operation.</returns>
    /// <remarks>
    /// If an exception occurs during the replacement process, a warning is logged and the exception is returned as the result.
    /// </remarks>
    public Result<string> ReplacePlaceholders(ReplacePlaceholdersRequest request)
    {
        // Any exception thrown while reading the plugin context or replacing placeholders is
        // caught here, so callers always get a result instead of an exception escaping into the
        // host.
        try
        {
            // Use the plugin context supplied by the host
            return _pluginContextAccessor.PluginContext.ReplacePlaceholders(request.InputText, request.IncludeSecurePlaceholders);
        }
        catch (Exception ex)
        {
            // The exception is passed as a structured-logging argument rather than as the
            // exception parameter, so it is rendered into the message template.
            _logger.LogWarning("Replace placeholders failed. Ex={ex}", ex);
            // The exception is converted implicitly into a failed result, so the caller sees the
            // same error that was logged.
            return ex;
        }
    }
}
