namespace PriraTor.IntegrationServices.Contracts.V1.Models
{
    /// <summary>An action provider of an integration.</summary>
    public class ActionInfo
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }
    }
}
