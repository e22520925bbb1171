namespace PriraTor.IntegrationServices.Contracts.Internal
{
    /// <summary>Who is signed in to which server instance.</summary>
    public class AppInfo
    {
        public bool IsAuthenticated { get; set; }

        public UserInfo CurrentUser { get; set; }

        public ServerIdentificationDto ServerIdentification { get; set; }
    }
}
