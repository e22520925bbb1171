namespace PriraTor.IntegrationServices.Contracts.V1.Models.Types
{
    /// <summary>The editor a client shows for a setting; the second spellings are those of stored upload task settings.</summary>
    public enum SettingEditors
    {
        TextBox,
        ComboBox,
        CheckBox,
        Password,
        Text = TextBox,
        List = ComboBox,
        Checkbox = CheckBox
    }
}
