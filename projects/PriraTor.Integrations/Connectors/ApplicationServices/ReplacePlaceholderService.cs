/*
 * Finds the request scope for the request's context id and asks that scope's connector context to
 * replace placeholders in the input text, passing on whether secure placeholders are included. A
 * failure at any step, such as resolving the scope, is logged as a warning and returned in the
 * Result instead of thrown.
 */
using PriraTor.ConnectorHost.Shared.ApplicationServices;
using PriraTor.ConnectorHost.Shared.ApplicationServices.Contracts;
using PriraTor.Integrations.Connectors.Client.Grpc;
using PriraTor.Connectors.Sdk.Client;
using Microsoft.Extensions.Logging;

namespace PriraTor.Integrations.Connectors.ApplicationServices;

internal sealed class ReplacePlaceholderService : IReplacePlaceholderService
{
    private readonly IRequestScopeResolver _requestScopeResolver;
    private readonly ILogger _logger;

    public ReplacePlaceholderService(
        IRequestScopeResolver request_scope_resolver,
        ILogger logger)
    {
        _requestScopeResolver = request_scope_resolver;
        _logger = logger;
    }

    public Result<string> ReplacePlaceholders(ReplacePlaceholdersRequest request)
    {
        try
        {
            var request_scope = _requestScopeResolver.ForId(request.ContextId);
            // Only IncludeSecurePlaceholders is set from the request; any other options keep their
            // defaults.
            var options = new ReplacePlaceholderOptions
            {
                IncludeSecurePlaceholders = request.IncludeSecurePlaceholders
            };
            return request_scope.ConnectorContext.ReplacePlaceholders(request.InputText, options);
        }
        catch (Exception ex)
        {
            _logger.LogWarning("Replace placeholders failed. Ex={ex}", ex);
            return ex;
        }
    }
}
