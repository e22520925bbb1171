namespace PriraTor.Connectors.Sdk.Client.Actions.Upload;

/// <summary>One upload field with its mapped value.</summary>
public interface ITargetField : IFieldObject
{
    string Value { get; }

    /// <summary>The field type the user chose for the value.</summary>
    string SelectedType { get; }
}
