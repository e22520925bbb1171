// Stands in for DotCMIS.Binding (not served): a session's binding and the provider that signs its HTTP requests.
namespace DotCMIS.Binding
{
    public interface ICmisBinding
    {
        IAuthenticationProvider GetAuthenticationProvider();
    }

    public interface IAuthenticationProvider
    {
        /// <summary>Adds the credentials to a connection (an HttpWebRequest).</summary>
        void Authenticate(object connection);
    }
}
