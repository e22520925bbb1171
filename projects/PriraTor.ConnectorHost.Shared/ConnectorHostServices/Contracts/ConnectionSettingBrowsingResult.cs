/*
 * Result of a connection setting browse: whether it was cancelled, the new value and the
 * connection settings returned.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class ConnectionSettingBrowsingResult
{
    public bool Cancel { get; set; }

    public string NewValue { get; set; }

    public List<ConnectorSettingValue> ConnectionSettings { get; set; }
}
