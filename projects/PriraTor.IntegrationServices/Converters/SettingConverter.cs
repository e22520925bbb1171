/*
 * Translates an upload setting between the stored data model and the V1 API contract. The editor
 * enum is mapped member by member, and the other properties are copied across by name. ToApiModel
 * drops the category. ToDataModel needs the category passed in, because the API side keeps
 * connection and upload settings in separate collections.
 */
using System.Diagnostics;
using PriraTor.IntegrationServices.Contracts.V1.Models;
using PriraTor.IntegrationServices.Contracts.V1.Models.Types;
using PriraTor.IntegrationServices.UploadTasks.DataModels;

namespace PriraTor.IntegrationServices.Converters;

internal static class SettingConverter
{
    public static Setting ToApiModel(UploadSetting input)
    {
        // Any editor value other than the four named members, including an undefined numeric cast,
        // throws UnreachableException rather than falling back to a default editor.
        SettingEditors editor = input.EditorType switch
        {
            SettingEditorTypes.Checkbox => SettingEditors.Checkbox,
            SettingEditorTypes.List => SettingEditors.List,
            SettingEditorTypes.Password => SettingEditors.Password,
            SettingEditorTypes.Text => SettingEditors.Text,
            _ => throw new UnreachableException()
        };
        
        // TextBoxValidation is always None on the way out, and ToDataModel never reads it back, so
        // a validation value sent by a client does not survive a round trip.
        var setting = new Setting()
        {
            Id = input.SettingId,
            SettingEditor = editor,
            DisplayName = input.DisplayName,
            Tooltip = input.Tooltip,
            CheckedValue = input.CheckedValue,
            UncheckedValue = input.UncheckedValue,
            LookupValues = input.ListValues,
            DefaultValue = input.DefaultValue,
            Value = input.Value,
            TextBoxValidation = TextBoxValidations.None
        };

        return setting;
    }
    
    /// <summary>
    /// The category comes from the caller because Setting carries none.
    /// UploadTaskConverter.ToDataModel passes Connection or Upload depending on which API
    /// collection the setting came from.
    /// </summary>
    public static UploadSetting ToDataModel(Setting input, SettingCategories category)
    {
        SettingEditorTypes editor = input.SettingEditor switch
        {
            SettingEditors.Checkbox => SettingEditorTypes.Checkbox,
            SettingEditors.List => SettingEditorTypes.List,
            SettingEditors.Password => SettingEditorTypes.Password,
            SettingEditors.Text => SettingEditorTypes.Text,
            _ => throw new UnreachableException()
        };
        
        return new UploadSetting
        {
            EditorType = editor,
            SettingId = input.Id,
            Category = category,
            DisplayName = input.DisplayName,
            Tooltip = input.Tooltip,
            CheckedValue = input.CheckedValue,
            UncheckedValue = input.UncheckedValue,
            ListValues = input.LookupValues,
            DefaultValue = input.DefaultValue,
            Value = input.Value
        };
    }
}
