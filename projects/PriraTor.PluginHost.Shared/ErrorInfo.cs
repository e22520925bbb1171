using ProtoBuf;

namespace PriraTor.PluginHost.Shared;

/// <summary>Why a gRPC call failed on the side that served it.</summary>
[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class ErrorInfo
{
    public string Message { get; set; }
}
