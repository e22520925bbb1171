
namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Authentication
{
    /// <summary>The options of one way of signing in to the ECM server.</summary>
    public interface IAuthenticationOptions
    {
    }
}
