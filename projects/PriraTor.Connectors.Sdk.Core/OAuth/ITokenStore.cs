namespace PriraTor.Connectors.Sdk.OAuth;

/// <summary>Where a session keeps its token between calls.</summary>
public interface ITokenStore
{
    /// <summary>The stored token; null when there is none.</summary>
    Token Token { get; set; }
}
