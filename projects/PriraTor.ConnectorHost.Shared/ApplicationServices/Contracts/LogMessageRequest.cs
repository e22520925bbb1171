/*
 * One message and its contract log level, sent through ILoggerService.LogMessage to the
 * application's log.
 */
using ProtoBuf;

namespace PriraTor.ConnectorHost.Shared.ApplicationServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class LogMessageRequest
{
    public LogLevel LogLevel { get; set; }

    public string Message { get; set; }
}
