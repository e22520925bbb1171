/*
 * File logging that can be switched on or off and filtered by a minimum severity, and that exposes
 * its directory and current file path.
 */
using LogLevel = PriraTor.Server.Api.Contracts.Models.LogLevel;

namespace PriraTor.Server.Web
{
    public interface IFileLogger
    {
        bool Enabled { get; set; }

        LogLevel MinSeverity { get; set; }

        string LogDirectory { get; }

        string CurrentFilePath { get; }
    }
}
