namespace PriraTor.Connectors.Bellerio.PEPPOL.ApiModels.Read;

/// <summary>A customer as the API returns it.</summary>
public class Customer
{
    public string Id { get; set; }

    public string Name { get; set; }

    public string ABN { get; set; }

    public string Email { get; set; }
}
