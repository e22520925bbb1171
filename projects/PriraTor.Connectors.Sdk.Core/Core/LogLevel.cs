namespace PriraTor.Connectors.Sdk.Core;

/// <summary>
/// Level of a message logged through ILogger/IContextBase. The values of Trace..Fatal equal those of
/// Microsoft.Extensions.Logging.LogLevel (Trace..Critical); the other names are aliases.
/// </summary>
public enum LogLevel
{
    Trace = 0,
    TRACE = Trace,
    LOG_LEVEL_TRACE = Trace,
    Verbose = Trace,
    VerboseDebug = Trace,
    MostVerbose = Trace,
    Finest = Trace,
    All = Trace,
    SUPER_DEBUG = Trace,
    DebugExtended = Trace,
    DebugHigh = Trace,
    HighDebug = Trace,
    FunctionArguments = Trace,
    TraceApi = Trace,
    RecordTrace = Trace,
    Data = Trace,

    Debug = 1,
    DEBUG = Debug,
    DebugLow = Debug,
    Diagnostic = Debug,
    Diag = Debug,
    Details = Debug,
    Detailed = Debug,
    Developer = Debug,
    Internal = Debug,
    Advanced = Debug,
    Timing = Debug,
    Flow = Debug,
    Tracking = Debug,

    Information = 2,
    Info = Information,
    INFO = Information,
    Info2 = Information,
    Normal = Information,
    Medium = Information,
    Misc = Information,
    Plugin = Information,
    Connector = Information,

    Warning = 3,
    Warn = Warning,
    Warnings = Warning,
    ErrorsAndWarnings = Warning,

    Error = 4,
    ERROR = Error,
    Errors = Error,
    LOG_LEVEL_ERROR = Error,
    LOG_LEVEL_NON_FATAL_ERROR = Error,
    Failure = Error,
    Exception = Error,

    Fatal = 5,
    Critical = Fatal,
    Severe = Fatal,

    /// <summary>A note of work still to do.</summary>
    TODO = 6
}
