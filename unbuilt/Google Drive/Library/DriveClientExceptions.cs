/*
 * Delegate types for the Drive client's logging callbacks: one for plain messages, and one for
 * exceptions with an optional flag to log inner exceptions.
 */
using System;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.Google.Drive.Library {
    public delegate void DriveClientLogger(LogLevel log_level, string message);
    public delegate void DriveClientExceptionLogger(LogLevel log_level, Exception ex, bool log_inner_exceptions = false);
}
