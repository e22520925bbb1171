/*
 * Serves the plugin's settings, logging and host calls by turning each one into a gRPC request to
 * the application over one CallInvoker. The typed settings are stored as invariant-culture strings
 * through StringSetting and SaveStringSetting, so each read or write ends in a single call on the
 * Global ad hoc store. Every remote reply passes through Value, which turns a failed Result into
 * an exception in the plugin. UserErrorMessages grows with each LogUserErrorMessage, and this
 * class never clears it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Grpc.Core;
using PriraTor.Interfaces;
using PriraTor.PluginHost.Shared.ApplicationServices;
using PriraTor.PluginHost.Shared.ApplicationServices.Contracts;
using PriraTor.PluginHost.Shared.ApplicationServices.Mappers;
using PriraTor.PluginUtils.Common;
using ProtoBuf.Grpc.Client;
using ILogging = PriraTor.Interfaces.ILogging;

namespace PriraTor.PluginHost;

/// <summary>
/// What the plugin is given at Initialise, each reaching the application through its callback port: the system
/// settings (the application's global ad hoc settings), its log, and (IPluginHostSettings) placeholders, the document
/// combiner and the state of the request in hand, whose user error messages it collects.
/// </summary>
internal sealed class HostSettings : ISystemSettings, ILogging, IPluginHostSettings
{
    /// <summary>
    /// All four proxies are built in the constructor from the same CallInvoker, so they all reach
    /// the same application server.
    /// </summary>
    private readonly IAdhocSettingService _settings;
    private readonly ILoggerService _logger;
    private readonly IReplacePlaceholderService _placeholders;
    private readonly IDocumentCombinerService _documentCombiner;

    /// <summary>
    /// The proxies are made once, here. The first remote call happens only when a setting, log or
    /// host method is used.
    /// </summary>
    public HostSettings(CallInvoker call_invoker)
    {
        _settings = call_invoker.CreateGrpcService<IAdhocSettingService>();
        _logger = call_invoker.CreateGrpcService<ILoggerService>();
        _placeholders = call_invoker.CreateGrpcService<IReplacePlaceholderService>();
        _documentCombiner = call_invoker.CreateGrpcService<IDocumentCombinerService>();
    }

    /// <summary>The user error messages the plugin logged in the request in hand.</summary>
    public List<string> UserErrorMessages { get; } = new();

    /// <summary>
    /// Plain stored values. Nothing in this class reads them.
    /// </summary>
    public bool IsServiceMode { get; set; }

    public bool IsValidationMode { get; set; }

    public string ValidationErrorMessage { get; set; }

    #region ISystemSettings

    /// <summary>
    /// Every typed getter ends here: not encrypted, not a path, in the Global store.
    /// </summary>
    public string StringSetting(string key_path, string default_value) => Get(key_path, default_value, false, false);

    public void SaveStringSetting(string key_path, string new_value) => Set(key_path, new_value, false, false);

    /// <summary>
    /// Example: the default 5 is sent as "5". If the stored value is "12", the result is 12. Stored
    /// text that is not an invariant integer makes int.Parse throw FormatException.
    /// </summary>
    public int IntegerSetting(string key_path, int default_value) => int.Parse(StringSetting(key_path, default_value.ToString(CultureInfo.InvariantCulture)), CultureInfo.InvariantCulture);

    public void SaveIntegerSetting(string key_path, int new_value) => SaveStringSetting(key_path, new_value.ToString(CultureInfo.InvariantCulture));

    /// <summary>
    /// The "R" format round-trips the double, so 0.1 is stored as "0.1" and parsed back to the same
    /// value.
    /// </summary>
    public double DoubleSetting(string key_path, double default_value) => double.Parse(StringSetting(key_path, default_value.ToString("R", CultureInfo.InvariantCulture)), CultureInfo.InvariantCulture);

    public void SaveDoubleSetting(string key_path, double new_value) => SaveStringSetting(key_path, new_value.ToString("R", CultureInfo.InvariantCulture));

    /// <summary>
    /// The "o" format with RoundtripKind keeps the DateTimeKind. A UTC value is stored with a
    /// trailing Z and comes back with Kind Utc, not shifted to local time.
    /// </summary>
    public DateTime DateSetting(string key_path, DateTime default_value) => DateTime.Parse(StringSetting(key_path, default_value.ToString("o")), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);

    public void SaveDateSetting(string key_path, DateTime new_value) => SaveStringSetting(key_path, new_value.ToString("o"));

    /// <summary>
    /// bool.ToString gives "True" or "False", which bool.Parse reads without regard to case. Any
    /// other stored text throws FormatException.
    /// </summary>
    public bool BooleanSetting(string key_path, bool default_value) => bool.Parse(StringSetting(key_path, default_value.ToString()));

    public void SaveBooleanSetting(string key_path, bool new_value) => SaveStringSetting(key_path, new_value.ToString());

    /// <summary>
    /// The same key path is sent with IsEncrypted set, so the encryption is left to the
    /// application.
    /// </summary>
    public string EncryptedSetting(string key_path, string default_value) => Get(key_path, default_value, true, false);

    public void SaveEncryptedSetting(string key_path, string new_value) => Set(key_path, new_value, true, false);

    /// <summary>
    /// Sent with IsPath set, and otherwise the same as StringSetting.
    /// </summary>
    public string PathSetting(string key_path, string default_value) => Get(key_path, default_value, false, true);

    public void SavePathSetting(string key_path, string new_value) => Set(key_path, new_value, false, true);

    /// <summary>An array is kept as one value, its items a line each.</summary>
    public string[] ArraySetting(string key_path, ref string[] default_value)
    {
        // A null default is sent, so a missing setting comes back as null or empty and the check
        // below returns default_value.
        var value = StringSetting(key_path, null);
        // Example: stored "a\nb" yields ["a", "b"]. A stored empty string and a missing setting
        // both return default_value, so an empty array saved by SaveArraySetting reads back as the
        // default.
        return string.IsNullOrEmpty(value) ? default_value : value.Split('\n');
    }

    /// <summary>
    /// A null array is saved as an empty string. The ref parameter is only read, never reassigned.
    /// </summary>
    public void SaveArraySetting(string key_path, ref string[] new_value) => SaveStringSetting(key_path, string.Join("\n", new_value ?? new string[0]));

    /// <summary>
    /// The name is the caller's key path, passed unchanged. A failed reply throws through Value.
    /// </summary>
    private string Get(string name, string default_value, bool is_encrypted, bool is_path)
    {
        return Value(_settings.GetSetting(new GetAdhocSettingRequest { Store = AdhocSettingStores.Global, Name = name, DefaultValue = default_value, IsEncrypted = is_encrypted, IsPath = is_path }));
    }

    /// <summary>
    /// Value is called only so that a failed reply throws. The returned value is discarded.
    /// </summary>
    private void Set(string name, string new_value, bool is_encrypted, bool is_path)
    {
        Value(_settings.SetSetting(new SetAdhocSettingRequest { Store = AdhocSettingStores.Global, Name = name, NewValue = new_value, IsEncrypted = is_encrypted, IsPath = is_path }));
    }

    #endregion

    /// <summary>
    /// Wait blocks the plugin's thread until the application's log call completes, and a failed
    /// call surfaces as an AggregateException.
    /// </summary>
    public void LogPluginMessage(string log_message, PluginDebugLevel log_level)
    {
        if (log_level != PluginDebugLevel.TodoItem)
            _logger.LogMessage(new LogMessageRequest { LogLevel = LogLevelMapper.Map(log_level), Message = log_message }).Wait();
    }

    /// <summary>
    /// Keeps the message for the request in hand and also logs it at ErrorSevere, which
    /// LogLevelMapper maps to Error.
    /// </summary>
    public void LogUserErrorMessage(string error_message)
    {
        // The message is added before logging, so it stays in the list even if the log call
        // throws.
        UserErrorMessages.Add(error_message);
        LogPluginMessage(error_message, PluginDebugLevel.ErrorSevere);
    }

    /// <summary>
    /// The substitution happens on the application side. A failed reply throws with the server's
    /// message.
    /// </summary>
    public string ReplacePlaceholders(string input_text, bool include_secure_placeholders)
    {
        return Value(_placeholders.ReplacePlaceholders(new ReplacePlaceholdersRequest { InputText = input_text, IncludeSecurePlaceholders = include_secure_placeholders }));
    }

    /// <summary>
    /// The merge action is always AfterTarget. The result is the application's boolean reply.
    /// </summary>
    public bool MergeDocuments(string source_file, string target_file)
    {
        return Value(_documentCombiner.MergeDocuments(new MergeDocumentsRequest { SourceFile = source_file, TargetFile = target_file, MergeAction = MergeActions.AfterTarget }));
    }

    /// <summary>
    /// Unwraps a reply. A failed Result throws a plain Exception that carries only
    /// ErrorInfo.Message, so an ErrorInfo with Message "x" becomes new Exception("x"). Otherwise it
    /// returns Value.
    /// </summary>
    private static T Value<T>(Result<T> result) => result.IsFailed ? throw new Exception(result.ErrorInfo.Message) : result.Value;
}
