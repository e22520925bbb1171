namespace PriraTor.Connectors.MelriDex.Library
{
    /// <summary>
    /// A log-in to the web service: its parameters and the ticket every call carries.
    /// </summary>
    public interface ISession
    {
        SessionParameters Parameters { get; }

        string AuthenticationTicket { get; set; }

        bool IsAuthenticated { get; }

        /// <summary>
        /// Drops the ticket, and the provider's credentials, so that the next call logs in again.
        /// </summary>
        void Invalidate(ICredentialsProvider credentials_provider);
    }
}
