/*
 * Browse outcome as an ActionResult code, the new value, and any error messages meant for the
 * user.
 */
using ProtoBuf;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class BrowseStaticFieldValueResult
{
    public ActionResult ActionResult { get; set; }

    public string NewValue { get; set; }

    public string[] UserErrorMessages { get; set; }
}
