/*
 * Input to IOutputService.OutputDocument: the document's path, the output parameters, and a
 * previous document reference kept as a plain string.
 */
using ProtoBuf;

namespace PriraTor.PluginHost.Shared.PluginHostServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class OutputDocumentRequest
{
    public RequestContext Context { get; set; }

    public string DocumentPath { get; set; }

    public UserConfigurableParameter[] OutputParameters { get; set; }

    public string PreviousDocumentReference { get; set; }
}
