namespace PriraTor.Configuration.Models;

/// <summary>
/// A condition on uploading a document.
/// </summary>
public class UploadConditionConfiguration
{
    public UploadConditionActionTypes ActionType { get; set; }
    public UploadConditionComparisonTypes ComparisonType { get; set; }
    public string ComparisonValue { get; set; } = string.Empty;
    public UploadInputValue InputValue { get; set; } = new();
}
