namespace PriraTor.Connectors.Bellerio.PEPPOL.ApiModels.Read;

/// <summary>A supplier as the API returns it.</summary>
public class Supplier
{
    public string Id { get; set; }

    public string Name { get; set; }

    public string ABN { get; set; }

    public string Email { get; set; }
}
