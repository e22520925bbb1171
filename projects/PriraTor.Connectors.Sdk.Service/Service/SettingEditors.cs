namespace PriraTor.Connectors.Sdk.Service;

/// <summary>The editor a host shows for a setting.</summary>
public enum SettingEditors
{
    TextBox = 0,
    ComboBox = 1,
    CheckBox = 2,
    Password = 3,
    PasswordBox = Password
}
