namespace PriraTor.Configuration.Models;

/// <summary>
/// An action that changes a field value when its condition holds.
/// </summary>
public class FieldProcessActionConfiguration
{
    public FieldActionTypes ActionType { get; set; }
    public ProcessActionComparisons ComparisonType { get; set; }
    public int LeftSourceIndex { get; set; }
    public string LeftStaticValue { get; set; } = string.Empty;
    public ProcessActionLogicalOperators LogicalOperator { get; set; }
    public int RightSourceIndex { get; set; }
    public string RightStaticValue { get; set; } = string.Empty;
}
