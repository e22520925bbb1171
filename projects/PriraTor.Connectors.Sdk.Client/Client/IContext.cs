using System;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.Sdk.Client;

/// <summary>The context of a client action call: logging, placeholders, services and the calling window.</summary>
public interface IContext : IBasicContext, IContextBase, Core.ILogger
{
    new Microsoft.Extensions.Logging.ILogger Logger { get; }

    /// <summary>The text with the context's &lt;&lt;placeholders&gt;&gt; replaced; secure ones only when the options ask.</summary>
    string ReplacePlaceholders(string text, ReplacePlaceholderOptions options = null, Func<string, string> format_value = null);

    /// <summary>Shows an error to the user (and logs it); args fill a {0} or {Name} template.</summary>
    void LogUserErrorMessage(string message, params object[] args);

    void LogDebugMessage(string message);

    void LogException(Exception ex);

    IntPtr OwnerWindowHandle { get; }

#if NETFRAMEWORK
    System.Windows.Forms.IWin32Window OwnerWindow { get; }

    IContextFormTools FormTools { get; }
#endif

    DialogFilter AcceptableDialogs { get; }

    IDocumentReferenceCollection PreviousDocumentReferences { get; }

    bool RoutingMode { get; }

    bool RunningAsService { get; }

    IDocumentToolsBase DocumentTools { get; }

    IProgressItems ProgressItems { get; }
}
