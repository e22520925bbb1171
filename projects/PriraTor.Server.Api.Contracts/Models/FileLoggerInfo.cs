/*
 * The server's file logger state: on or off, its lowest level, and where it writes.
 */
namespace PriraTor.Server.Api.Contracts.Models;

public class FileLoggerInfo
{
    public bool Enabled { get; set; }
    public LogLevel MinimumLevel { get; set; }
    public string CurrentFilePath { get; set; }
    public string LogDirectory { get; set; }
}
