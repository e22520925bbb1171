namespace PriraTor.Connectors.Manifest.Service;

/// <summary>A service action a connector registers.</summary>
public interface IServiceActionInfo
{
    string Id { get; }

    string DisplayName { get; }

    string Description { get; }

    ServiceActionTypes ActionType { get; }
}
