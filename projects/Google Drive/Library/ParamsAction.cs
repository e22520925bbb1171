/*
 * Declares the delegate types used by the Drive client: parameterless async operations that return
 * a ClientResult, and the two logging callbacks that IDriveClient exposes as properties.
 */
using System;
using System.Threading.Tasks;

namespace PriraTor.Connectors.Google.Drive.Library {
    public delegate Task<ClientResult> ParamsAction();
    public delegate Task<ClientResult<T>> ParamsAction<T>();
    public delegate void DriveClientLogger(Sdk.Core.LogLevel log_level, string message, params object[] args);
    public delegate void DriveClientExceptionLogger(Sdk.Core.LogLevel log_level, Exception ex, bool log_inner_exceptions = false);
}
