namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;

/// <summary>A KFI field's type on the wire (the values of the SDK's KfiFieldTypes).</summary>
public enum KfiFieldType
{
    Text,
    Browse,
    List,
    ComboBox,
    MultiValue,
    DisplayValueOnly
}
