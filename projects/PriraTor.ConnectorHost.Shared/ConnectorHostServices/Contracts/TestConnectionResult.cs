/*
 * A success flag and an error message; unlike the action replies, it carries no ActionResult.
 */
using ProtoBuf;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class TestConnectionResult
{
    public bool Success { get; set; }

    public string ErrorMessage { get; set; }
}
