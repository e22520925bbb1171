namespace PriraTor.IntegrationServices.Contracts.V1.Models
{
    /// <summary>How the user signs in to an integration.</summary>
    public class InteractiveAuthorisationParameters
    {
        public InteractiveAuthorisationTypes Type { get; set; }

        public OAuth2AuthorisationParameters OAuth { get; set; }
    }
}
