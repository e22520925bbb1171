using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.Sdk.Client;

/// <summary>
/// An action context: the host's logger and services, the calling window, the job's placeholders and the
/// user error messages the connector reported.
/// </summary>
public class ActionContext : IContext
{
    static readonly Regex PlaceholderPattern = new("<<(?<name>[^<>]+)>>");
    static readonly Regex TemplateHole = new(@"\{[^{}]*\}");

    readonly IServiceProvider _services;
    readonly Dictionary<string, (string Value, bool Secure)> _placeholders = new(StringComparer.OrdinalIgnoreCase);
    readonly List<string> _userErrorMessages = new();

    public ActionContext(Microsoft.Extensions.Logging.ILogger logger, IServiceProvider services = null)
    {
        Logger = logger;
        _services = services;
    }

    public Microsoft.Extensions.Logging.ILogger Logger { get; }

    public IntPtr OwnerWindowHandle { get; set; }

#if NETFRAMEWORK
    public System.Windows.Forms.IWin32Window OwnerWindow { get; set; }

    public IContextFormTools FormTools { get; set; }
#endif

    public DialogFilter AcceptableDialogs { get; set; }

    public IDocumentReferenceCollection PreviousDocumentReferences { get; set; }

    public bool RoutingMode { get; set; }

    public bool RunningAsService { get; set; }

    public IDocumentToolsBase DocumentTools { get; set; }

    public IProgressItems ProgressItems { get; set; }

    /// <summary>The messages passed to LogUserErrorMessage, in order.</summary>
    public IReadOnlyList<string> UserErrorMessages => _userErrorMessages;

    /// <summary>Defines the value of &lt;&lt;name&gt;&gt;; a secure one is replaced only when asked.</summary>
    public void SetPlaceholder(string name, string value, bool secure = false)
    {
        _placeholders[name] = (value ?? string.Empty, secure);
    }

    public string ReplacePlaceholders(string text, ReplacePlaceholderOptions options = null, Func<string, string> format_value = null)
    {
        if (string.IsNullOrEmpty(text))
            return text;
        var include_secure = options?.IncludeSecurePlaceholders == true;
        // Unknown placeholders, and secure ones when not asked for, stay as written.
        return PlaceholderPattern.Replace(text, match =>
        {
            if (!_placeholders.TryGetValue(match.Groups["name"].Value, out var placeholder) || (placeholder.Secure && !include_secure))
                return match.Value;
            return format_value == null ? placeholder.Value : format_value(placeholder.Value);
        });
    }

    public T GetService<T>()
    {
        return _services == null ? default : (T)_services.GetService(typeof(T));
    }

    public void LogUserErrorMessage(string message, params object[] args)
    {
        if (args != null && args.Length > 0)
        {
            // Fills "{0}" and "{Name}" holes alike, in order.
            var index = 0;
            message = TemplateHole.Replace(message, hole => index < args.Length ? Convert.ToString(args[index++]) : hole.Value);
        }
        _userErrorMessages.Add(message);
        Logger?.LogError(message);
    }

    public void LogDebugMessage(Core.LogLevel log_level, string message, params object[] args)
    {
        IContextBaseExtensions.LogDebugMessage(this, log_level, message, args);
    }

    public void LogDebugMessage(string message)
    {
        LogDebugMessage(Core.LogLevel.Debug, message);
    }

    public void LogException(Core.LogLevel log_level, Exception ex, bool log_inner_exceptions = false)
    {
        IContextBaseExtensions.LogException(this, log_level, ex, log_inner_exceptions);
    }

    public void LogException(Exception ex)
    {
        LogException(Core.LogLevel.Error, ex, true);
    }
}
