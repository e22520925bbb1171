namespace PriraTor.Connectors.Sdk.Client.Tools;

/// <summary>Where DialogHelper places a dialog without a stored position.</summary>
public enum WindowStartupLocation
{
    /// <summary>At the given manual position.</summary>
    Manual,
    CenterOwner,
}
