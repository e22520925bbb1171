using PriraTor.Connectors.VelviNix.Ecm.Authentication;

namespace PriraTor.Connectors.VelviNix.Ecm.Library
{
    /// <summary>
    /// How a client signs in; Type tells the options classes apart.
    /// </summary>
    public interface IAuthenticationOptions
    {
        AuthenticationMethods Type { get; }
    }
}
