/*
 * The kind of editor a setting uses: text, checkbox, list or password.
 */
namespace PriraTor.IntegrationServices.UploadTasks.DataModels;

internal enum SettingEditorTypes
{
    Text,
    Checkbox,
    List,
    Password
}
