/*
 * Converts a whole upload task between the stored data model and the V1 API contract. Each nested
 * item is handed to its own converter: client authorisation, settings, fields, files, document
 * references and events. The data model stores settings and fields as single flat lists. The API
 * splits settings by category into connection and upload lists, and fields by IsUserCustom into
 * built-in and custom lists; ToDataModel merges them back. Status codes map by name, and unset API
 * values fall back to defaults.
 */
using System.Diagnostics;
using PriraTor.IntegrationServices.Contracts.V1.Models;
using PriraTor.IntegrationServices.UploadTasks.DataModels;
using DataModels = PriraTor.IntegrationServices.UploadTasks.DataModels;

using CV1Task = PriraTor.IntegrationServices.Contracts.V1.Models.UploadTask;
using CV1StatusCode = PriraTor.IntegrationServices.Contracts.V1.Models.UploadTaskStatus;

using DataTask = PriraTor.IntegrationServices.UploadTasks.DataModels.UploadTask;
using DataStatusCode = PriraTor.IntegrationServices.UploadTasks.DataModels.StatusCodes;

namespace PriraTor.IntegrationServices.Converters;

internal static class UploadTaskConverter
{
    /// <summary>
    /// The collection properties built here are deferred Where/Select queries over the input lists,
    /// not materialised copies. Each enumeration reruns the conversion and sees any later change to
    /// the data model lists.
    /// </summary>
    public static CV1Task ToApiModel(DataTask input)
    {
        var model = new CV1Task
        {
            Id = input.TaskId,
            CreatedOn = input.CreatedOn,
            IntegrationId = input.IntegrationId,
            ActionId = input.ActionId,
            StatusMessage = input.StatusMessage,
            ModifiedOn = input.ModifiedOn,
            IsDeleted = input.IsDeleted,
            DeletedOn = input.DeletedOn,
        };

        // An unrecognised data status leaves StatusCode as the CV1Task initialiser set it. This
        // differs from ToDataModel, which throws on an unknown status.
        model.StatusCode = input.StatusCode switch
        {
            DataStatusCode.Cancelled => CV1StatusCode.Cancelled,
            DataStatusCode.Completed => CV1StatusCode.Completed,
            DataStatusCode.Created => CV1StatusCode.Created,
            DataStatusCode.Failed => CV1StatusCode.Failed,
            DataStatusCode.Waiting => CV1StatusCode.Waiting,
            DataStatusCode.Running => CV1StatusCode.Running,
            _ => model.StatusCode
        };

        // Without a client authorisation, the API property is simply left unset.
        if (input.ClientAuthorisation != null) 
            model.ClientAuthorisation = ClientAuthorisationConverter.ToApiModel(input.ClientAuthorisation);

        // A null UploadSettings yields null for both settings properties rather than empty
        // sequences. A setting with a category other than Connection or Upload appears in neither
        // list.
        model.ConnectionSettings =
            input.UploadSettings?.Where(setting => setting.Category == SettingCategories.Connection)
                .Select(SettingConverter.ToApiModel);

        model.UploadSettings =
            input.UploadSettings?.Where(setting => setting.Category == SettingCategories.Upload)
                .Select(SettingConverter.ToApiModel);

        // Fields are partitioned on IsUserCustom alone, so every field lands in exactly one of
        // BuiltinFields or CustomFields.
        model.BuiltinFields = input.UploadFields?.Where(setting => !setting.IsUserCustom)
            .Select(UploadFieldConverter.ToApiModel);
        
        model.CustomFields = input.UploadFields?.Where(setting => setting.IsUserCustom)
            .Select(UploadFieldConverter.ToApiModel);

        // Files, references and events keep null as null rather than becoming empty.
        model.Files = input.UploadFiles?.Select(UploadFileConverter.ToApiModel);
        model.DocumentReferences = input.UploadedItemReferences?.Select(DocumentReferenceConverter.ToApiModel);
        model.TaskEvents = input.TaskEvents?.Select(UploadTaskEventConverter.ToApiModel);

        return model;
    }

    public static DataTask ToDataModel(CV1Task input)
    {
        // A missing status is treated as a new task and stored as Created; any value outside the
        // named members throws.
        DataStatusCode statusCode = input.StatusCode switch
        {
            null => DataStatusCode.Created,
            CV1StatusCode.Cancelled => DataStatusCode.Cancelled,
            CV1StatusCode.Completed => DataStatusCode.Completed,
            CV1StatusCode.Created => DataStatusCode.Created,
            CV1StatusCode.Failed => DataStatusCode.Failed,
            CV1StatusCode.Waiting => DataStatusCode.Waiting,
            CV1StatusCode.Running => DataStatusCode.Running,
            _ => throw new UnreachableException()
        };

        DataModels.ClientAuthorisation? clientAuthorisation = input.ClientAuthorisation != null
            ? ClientAuthorisationConverter.ToDataModel(input.ClientAuthorisation)
            : null;

        // The settings and fields lists are always created, so the data model gets empty lists
        // rather than null even when both API lists are absent. Connection settings are added
        // before upload settings, and built-in fields before custom fields. The per-category order
        // therefore matches what ToApiModel will filter back out.
        var settings = new List<DataModels.UploadSetting>();
        if (input.ConnectionSettings != null) 
            settings.AddRange(input.ConnectionSettings.Select(
                setting => SettingConverter.ToDataModel(setting, SettingCategories.Connection)));

        if (input.UploadSettings != null)
            settings.AddRange(input.UploadSettings.Select(
            setting => SettingConverter.ToDataModel(setting, SettingCategories.Upload)));
        
        var fields = new List<DataModels.UploadField>();
        if (input.BuiltinFields != null)
            fields.AddRange(input.BuiltinFields.Select(UploadFieldConverter.ToDataModel));
        
        if (input.CustomFields != null)
            fields.AddRange(input.CustomFields.Select(UploadFieldConverter.ToDataModel));

        // A missing Id, CreatedOn, ModifiedOn or IsDeleted becomes the type default; for example,
        // IsDeleted becomes false. IntegrationId and ActionId are copied unchecked. Files and
        // document references are materialised with ToList, and stay null when the API sends null.
        return new DataModels.UploadTask
        {
            TaskId = input.Id ?? default,
            CreatedOn = input.CreatedOn ?? default,
            IntegrationId = input.IntegrationId!,
            ActionId = input.ActionId!,
            StatusMessage = input.StatusMessage,
            ModifiedOn = input.ModifiedOn ?? default,
            IsDeleted = input.IsDeleted ?? default,
            DeletedOn = input.DeletedOn,
            StatusCode = statusCode,
            ClientAuthorisation = clientAuthorisation,
            UploadSettings = settings,
            UploadFields = fields,
            UploadFiles = input.Files?.Select(UploadFileConverter.ToDataModel).ToList(),
            UploadedItemReferences = input.DocumentReferences?.Select(DocumentReferenceConverter.ToDataModel).ToList(),
            TaskEvents = input.TaskEvents?.Select(UploadTaskEventConverter.ToDataModel)!.ToList()
        };
    }
}
