/*
 * Declares the code-first gRPC contract for a hosted action's settings, where each call returns a
 * Result holding either its value or the serving side's error message, which ThrowIfFailed turns
 * into an exception.
 */
using System.Collections.Generic;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
using ProtoBuf.Grpc.Configuration;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices;

/// <summary>What every hosted action (by ConnectorId and ActionId) offers: its settings and their events.</summary>
[Service]
public interface IActionProviderService
{
    /// <summary>
    /// Each ConnectorSetting carries both a definition and its current Value, Visible and Enabled
    /// state.
    /// </summary>
    Result<List<ConnectorSetting>> GetSettingDefinitions(GetActionSettingDefinitionsRequest request);

    Result<InitialiseActionSettingsForEditResult> InitialiseSettingsForEdit(InitialiseActionSettingsForEditRequest request);

    Result<ActionSettingBrowsingResult> SettingBrowsing(ActionSettingBrowsingRequest request);

    Result<ActionSettingChangingResult> SettingChanging(ActionSettingChangingRequest request);
}
