/*
 * Tells a hosted connector that one action setting is changing from OldValue to NewValue, with the
 * request context, connector and action ids, and the current connection and action setting lists.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class ActionSettingChangingRequest
{
    public RequestContext Context { get; set; }

    public string ConnectorId { get; set; }

    public string ActionId { get; set; }

    public List<ConnectorSettingValue> ConnectionSettings { get; set; }

    public List<ConnectorSettingValue> ActionSettings { get; set; }

    public string SettingId { get; set; }

    public string OldValue { get; set; }

    public string NewValue { get; set; }
}
