namespace PriraTor.Connectors.PrimeEcosystem.Api.Models
{
    /// <summary>Marks a resource the service returns.</summary>
    public interface IModel
    {
    }
}
