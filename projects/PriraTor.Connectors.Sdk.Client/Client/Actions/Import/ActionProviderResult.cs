namespace PriraTor.Connectors.Sdk.Client.Actions.Import;

/// <summary>Outcome of a bulk import.</summary>
public enum ActionProviderResult
{
    Accept = 0,
    Ok = Accept,
    Connected = Accept,
    Cancel = 1,
    Error = 2,
    /// <summary>The credentials were refused.</summary>
    Unauthorised = 3,
}
