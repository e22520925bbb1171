using System;
using Microsoft.Extensions.Logging;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.UI;

namespace PriraTor.ConnectorHost;

/// <summary>
/// The context of one request from the runtime: its window, dialogs, previous document references and modes, the
/// connector's services, the host's forms (IFormTools too), and placeholders replaced by the application from the
/// caller's context.
/// </summary>
internal sealed class RequestActionContext : ActionContext, IContext
{
    private readonly ApplicationCallbacks _application;
    private readonly Guid _contextId;

    public RequestActionContext(RequestContext request, ILogger logger, IServiceProvider services, ApplicationCallbacks application)
        : base(logger, services)
    {
        _application = application;
        _contextId = request.ContextId;
        OwnerWindowHandle = new IntPtr(request.OwnerHwnd);
        AcceptableDialogs = request.AcceptableDialogs;
        PreviousDocumentReferences = DocumentReferenceMapper.Map(request.PreviousDocumentReferences);
        RoutingMode = request.RoutingMode;
        RunningAsService = request.RunningAsService;
        DocumentTools = application;
        ProgressItems = new LoggedProgressItems(logger);
        // Forms only where the request allows a user dialog; a service run shows none.
        FormTools = new FormTools(request.RunningAsService ? DialogFilter.None : request.AcceptableDialogs);
    }

    /// <summary>The connector's services; IFormTools is this request's FormTools.</summary>
    public new T GetService<T>() => typeof(T) == typeof(IFormTools) ? (T)FormTools : base.GetService<T>();

    /// <summary>The caller's text with its placeholders replaced (the application formats the values itself).</summary>
    public new string ReplacePlaceholders(string text, ReplacePlaceholderOptions options = null, Func<string, string> format_value = null)
    {
        return string.IsNullOrEmpty(text) ? text : _application.ReplacePlaceholders(_contextId, text, options?.IncludeSecurePlaceholders == true);
    }
}
