namespace PriraTor.Configuration.Models;

/// <summary>
/// Area of the page a discovery profile searches, as edges.
/// </summary>
public class DiscoveryCustomSearchArea
{
    public decimal Left { get; set; }
    public decimal Top { get; set; }
    public decimal Right { get; set; }
    public decimal Bottom { get; set; }

    public DiscoveryCustomSearchArea DeepClone() => (DiscoveryCustomSearchArea)MemberwiseClone();
}
