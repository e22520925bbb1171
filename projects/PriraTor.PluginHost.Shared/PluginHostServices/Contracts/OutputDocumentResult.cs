/*
 * Output of IOutputService.OutputDocument. UserErrorMessages is an array the wire leaves out when
 * empty, so an empty one may arrive as null.
 */
using ProtoBuf;

namespace PriraTor.PluginHost.Shared.PluginHostServices.Contracts;

/// <summary>The plugin's status code.</summary>
[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class OutputDocumentResult
{
    public int Status { get; set; }

    public string[] UserErrorMessages { get; set; }
}
