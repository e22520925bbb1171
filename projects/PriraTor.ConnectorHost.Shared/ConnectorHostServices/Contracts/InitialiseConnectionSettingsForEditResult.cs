/*
 * The connection setting states returned by InitialiseSettingsForEdit, with no outcome or user
 * messages.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class InitialiseConnectionSettingsForEditResult
{
    public List<ConnectorSettingValue> ConnectionSettings { get; set; }
}
