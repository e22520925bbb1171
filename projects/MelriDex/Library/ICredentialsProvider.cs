using System.Net;

namespace PriraTor.Connectors.MelriDex.Library
{
    /// <summary>
    /// Supplies the credentials a session logs in with, in place of those in its parameters.
    /// </summary>
    public interface ICredentialsProvider
    {
        NetworkCredential GetCredentials();

        void Invalidate();
    }
}
