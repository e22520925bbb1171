using PriraTor.Connectors.Sdk.Client;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;

public static class DialogFilterMapper
{
    /// <summary>The caller's acceptable dialogs, keeping only the kinds the host knows.</summary>
    public static DialogFilter Map(DialogFilter acceptable_dialogs) => acceptable_dialogs & (DialogFilter.User | DialogFilter.Normal);
}
