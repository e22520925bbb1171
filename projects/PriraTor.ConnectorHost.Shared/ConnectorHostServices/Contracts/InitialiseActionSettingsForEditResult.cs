/*
 * The action setting states after they are prepared for editing; it carries no ActionResult or
 * user messages.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class InitialiseActionSettingsForEditResult
{
    public List<ConnectorSettingValue> ActionSettings { get; set; }
}
