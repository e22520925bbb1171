namespace PriraTor.Connectors.Bellerio.PEPPOL.ApiClients;

/// <summary>The outcome kinds of a ClientResult.</summary>
public enum StatusCodes
{
    Success,
    Error,
    Unauthorised
}
