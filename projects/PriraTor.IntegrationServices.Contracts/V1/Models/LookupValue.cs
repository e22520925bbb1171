namespace PriraTor.IntegrationServices.Contracts.V1.Models
{
    /// <summary>One lookup entry: Name is shown, Value is returned.</summary>
    public class LookupValue
    {
        public string Name { get; set; }

        public string Value { get; set; }
    }
}
