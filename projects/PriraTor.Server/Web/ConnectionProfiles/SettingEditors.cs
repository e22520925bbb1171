/*
 * The kinds of input control that can edit a setting, including None.
 */
namespace PriraTor.Server.Web.ConnectionProfiles
{
    public enum SettingEditors
    {
        None,
        TextBox,        
        TextWithBrowseButton,
        Password,
        ComboBox,
        CheckBox
    }
}
