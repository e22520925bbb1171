/*
 * Answer to an action setting change: whether to cancel it, the value to keep, and the action
 * settings returned.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class ActionSettingChangingResult
{
    public bool Cancel { get; set; }

    public string NewValue { get; set; }

    public List<ConnectorSettingValue> ActionSettings { get; set; }
}
