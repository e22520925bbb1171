namespace PriraTor.IntegrationServices.Contracts.V1.Models
{
    /// <summary>A setting value a client sends.</summary>
    public class SettingValue
    {
        public string Id { get; set; }

        public string Value { get; set; }
    }
}
