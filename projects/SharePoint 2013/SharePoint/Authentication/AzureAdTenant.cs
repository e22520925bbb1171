namespace PriraTor.Connectors.SharePoint.Authentication
{
    /// <summary>
    /// An Azure AD tenant name or id; "common" when none is set.
    /// </summary>
    public sealed class AzureAdTenant
    {
        private readonly string _name;

        private AzureAdTenant(string name)
        {
            _name = name;
        }

        public static AzureAdTenant FromNameOrCommon(string name) => new AzureAdTenant(string.IsNullOrWhiteSpace(name) ? "common" : name.Trim());

        public static explicit operator string(AzureAdTenant tenant) => tenant._name;
    }
}
