using System.Collections.Generic;

namespace PriraTor.PluginHost.Shared;

/// <summary>
/// The PluginHost's command line: --assembly "path" --application-port N --parent-process-id N
/// --ready-event "name" --port-map "name" (strings in double quotes).
/// </summary>
public static class CommandLineArguments
{
    public static string FromOptions(PluginHostOptions options)
    {
        var arguments = new List<string>
        {
            "--assembly", Quote(options.AssemblyPath),
            "--application-port", options.ApplicationPort.ToString(),
            "--parent-process-id", options.ParentProcessId.ToString(),
            "--ready-event", Quote(options.ReadyEventWaitHandleName),
            "--port-map", Quote(options.PortMemoryMapFileName)
        };
        return string.Join(" ", arguments);
    }

    private static string Quote(string value) => "\"" + value + "\"";
}
