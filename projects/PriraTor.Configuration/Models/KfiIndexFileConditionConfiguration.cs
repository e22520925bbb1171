namespace PriraTor.Configuration.Models;

/// <summary>
/// A condition on writing a KFI index file.
/// </summary>
public class KfiIndexFileConditionConfiguration
{
    public KfiIndexFileConditionActionTypes ActionType { get; set; }
    public KfiIndexFileConditionComparisonTypes ComparisonType { get; set; }
    public string ComparisonValue { get; set; } = string.Empty;
    public UploadInputValue InputValue { get; set; } = new();
}
