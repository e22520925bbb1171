namespace PriraTor.IntegrationServices.Contracts.V1.Models
{
    /// <summary>How the calling user is signed in.</summary>
    public class ClientAuthorisation
    {
        public InteractiveAuthorisationTypes Type { get; set; }

        public OAuth2ClientAuthorisation OAuth { get; set; }
    }
}
