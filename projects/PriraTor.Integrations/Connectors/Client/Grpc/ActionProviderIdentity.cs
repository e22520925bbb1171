namespace PriraTor.Integrations.Connectors.Client.Grpc;

/// <summary>
/// A record that uniquely identifies an action provider.
/// </summary>
/// <param name="ActionId">The unique action identifier.</param>
/// <param name="ConnectorId">The unique connector identifier.</param>
internal record ActionProviderIdentity(string ActionId, string ConnectorId);
