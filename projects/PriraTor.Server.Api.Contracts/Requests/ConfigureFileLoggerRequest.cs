/*
 * Turns the file logger on or off and sets its lowest level.
 */
using PriraTor.Server.Api.Contracts.Models;

namespace PriraTor.Server.Api.Contracts.Requests;

public class ConfigureFileLoggerRequest
{
    public bool Enabled { get; set; }
    public LogLevel MinimumLevel { get; set; }
}
