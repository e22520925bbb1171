namespace PriraTor.Connectors.PriraTorServer.Authentication;

/// <summary>
/// The options of one authentication type; implementations compare by value.
/// </summary>
public interface IAuthenticationOptions
{
}
