using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
using PriraTor.Connectors.Manifest.Client;
using ProtoBuf.Grpc.Configuration;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices;

/// <summary>A hosted client connector (by ConnectorId): its actions, its connection settings and its sign-in.</summary>
[Service]
public interface IConnectorService
{
    /// <summary>Loads the connector if needed and lists the actions it registers.</summary>
    Result<List<ClientActionInfo>> GetActions(GetConnectorActionsRequest request);

    Result<bool> IsConnectionTestable(IsConnectionTestableRequest request);

    Result<List<ConnectorSetting>> GetConnectionSettings(GetConnectionSettingDefinitionsRequest request);

    Task<Result<TestConnectionResult>> TestConnection(TestConnectionRequest request, CancellationToken cancellation_token);

    /// <summary>How the connector signs in with these connection settings; no value when it needs no OAuth 2 sign-in.</summary>
    Result<AuthenticationOptions> GetAuthenticationOptions(GetAuthenticationOptionsRequest request);

    Result<InitialiseConnectionSettingsForEditResult> InitialiseSettingsForEdit(InitialiseConnectionSettingsForEditRequest request);

    Result<ConnectionSettingBrowsingResult> SettingBrowsing(ConnectionSettingBrowsingRequest request);

    Result<ConnectionSettingChangingResult> SettingChanging(ConnectionSettingChangingRequest request);
}
