/*
 * Sends an action's setting states to be prepared for editing;
 * InitialiseActionSettingsForEditResult returns them in the same ConnectorSettingValue form.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class InitialiseActionSettingsForEditRequest
{
    public RequestContext Context { get; set; }

    public string ConnectorId { get; set; }

    public string ActionId { get; set; }

    public List<ConnectorSettingValue> ActionSettings { get; set; }
}
