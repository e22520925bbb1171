namespace PriraTor.Connectors.Sdk.Client;

/// <summary>The kind of a setting (the editor it is shown with).</summary>
public enum SettingKinds
{
    Text,
    Password,
    CheckBox,
    List,
    Browse,
}
