namespace PriraTor.Connectors.Manifest.Client;

/// <summary>A client action a connector registers.</summary>
public interface IClientActionInfo
{
    string Id { get; }

    string DisplayName { get; }

    string Description { get; }

    ClientActionTypes ActionType { get; }
}
