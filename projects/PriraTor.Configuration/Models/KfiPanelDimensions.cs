namespace PriraTor.Configuration.Models;

/// <summary>
/// Size of the KFI data entry panel.
/// </summary>
public class KfiPanelDimensions
{
    public decimal LengthInInches { get; set; }
    public decimal WindowLengthInInches { get; set; }
}
