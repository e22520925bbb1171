/*
 * Exposes the upload endpoints of the integration named by the {id} route value. They list upload
 * action providers, return default upload properties, and complete the properties and custom
 * fields of a partly configured upload. Each action passes two callbacks to ExecuteRequestAsync of
 * the base class. One callback works through a connector's operation context and an IUpload action
 * provider, and the other works through a plugin object. Connector callbacks build fresh
 * ConnectorSettings from the definitions the provider declares and then fill them from the
 * request, using Base64Decode when reading passwords in and Base64Encode when writing them out.
 */
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Integrations.Connectors.Service.Extensions;
using PriraTor.IntegrationServices.Contracts.V1.Models;
using PriraTor.IntegrationServices.Contracts.V1.Request;
using PriraTor.IntegrationServices.Extensions;
using PriraTor.IntegrationServices.Routing;
using PriraTor.IntegrationServices.Connectors;
using PriraTor.IntegrationServices.Connectors.Upload;
using PriraTor.IntegrationServices.Integrations;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using Microsoft.Extensions.Logging;
using ApiStatusCode = PriraTor.IntegrationServices.Contracts.V1.Response.StatusCode;
using ServiceStatusCodes = PriraTor.Connectors.Sdk.Service.StatusCodes;

namespace PriraTor.IntegrationServices.Controllers.V1
{
    /// <summary>
    /// Class-level route template; its {id} segment binds to the id parameter of every action
    /// below.
    /// </summary>
    [Route("api/integrations/{id}/upload")]
    internal class UploadController : IntegrationControllerBase
    {
        #region Construction

        /// <summary>
        /// Both dependencies go straight to IntegrationControllerBase; the _logger used inside the
        /// callbacks is inherited from it.
        /// </summary>
        public UploadController(IIntegrationsManager integrations_manager, ILogger<UploadController> logger)
            : base(integrations_manager, logger)
        {
        }

        #endregion

        #region Methods

        [HttpGet]
        [EISVersionedRoute("actions", 1)]
        [SwaggerOperation(OperationId = "getUploadActions")]
        [SwaggerResponse(StatusCodes.Status200OK, Description = "Returns the supported action providers", Type = typeof(IEnumerable<ActionInfo>))]
        [SwaggerResponse(StatusCodes.Status404NotFound, Description = "Returned when the integration id cannot be found")]
        public Task<IActionResult> GetUploadActions(string id)
        {
            // The non-generic overload gives the connector callback no single action provider, so
            // every IUpload descriptor of the operation context is listed.
            return ExecuteRequestAsync(id,
                connector_callback: (connector, operation_context, context) =>
                {
                    // Select is lazy, so the descriptors are projected when the response body is
                    // enumerated, not at this point.
                    var supported_actions = operation_context.GetActionDescriptorsOfType<IUpload>()
                        .Select(descriptor => new ActionInfo
                        {
                            Id = descriptor.Id,
                            Name = descriptor.Name,
                            Description = descriptor.Description
                        });

                    return Task.FromResult<IActionResult>(Ok(supported_actions));
                },
                plugin_callback: plugin =>
                {
                    // The plugin branch has no descriptors to list, so it returns a one-entry list
                    // whose entry is named "(default)".
                    var supported_actions = new List<ActionInfo>()
                    {
                        new()
                        {
                            Id = "",
                            Name = "(default)",
                            Description = "Default upload action provider"
                        }
                    };

                    return Task.FromResult<IActionResult>(Ok(supported_actions));
                });
        }

        /// <summary>
        /// Uses POST because the body carries connection settings and client authorisation, which
        /// the provider needs in order to produce the builtin fields.
        /// </summary>
        [HttpPost]
        [EISVersionedRoute("defaultProperties", 1)]
        [SwaggerOperation(OperationId = "getDefaultProperties")]
        [SwaggerResponse(StatusCodes.Status200OK, Description = "Returns the default properties required to perform an upload", Type = typeof(GetDefaultUploadPropertiesResponse))]
        [SwaggerResponse(StatusCodes.Status404NotFound, Description = "Returned when the integration id cannot be found")]
        public Task<IActionResult> GetDefaultProperties(string id, [FromBody] GetDefaultUploadPropertiesRequest request, [FromQuery] string? action_id = null, CancellationToken cancellation_token = default)
        {
            // The optional action_id query value goes to the base class together with the IUpload
            // type argument, and the connector callback receives an action_provider of that type.
            return ExecuteRequestAsync<IUpload>(id, action_id,
                connector_callback: async (connector, operation_context, action_provider, context) =>
                {
                    // build connector settings
                    var connector_settings = new Connectors.ConnectorSettings(_logger);
                    // The operation context declares the connection settings first, and only then
                    // are the request's values populated into them.
                    operation_context.ConnectionSettings(context, connector_settings);
                    connector_settings.Populate(request.ConnectionSettings, IntegrationPasswordTransform.Base64Decode);

                    // get the requested upload settings
                    var upload_settings = new Connectors.ConnectorSettings(_logger);
                    // Upload settings are not read from the request here; they are the provider's
                    // own definitions with their defaults applied, which is what this endpoint
                    // returns.
                    action_provider.SettingDefinitions(context, upload_settings);
                    upload_settings.ApplyDefaults();

                    // get the client authorisation
                    var client_authorisation = request.ClientAuthorisation.ConvertToClientAuthorisationNonNull();

                    // get the builtin fields
                    var builtin_fields = new FieldSetDefinition("Root", false);
                    // The provider fills the root field set definition using the connection
                    // settings, the authorisation and the default upload settings, and
                    // cancellation_token flows through to it.
                    await action_provider.GetBuiltinUploadFieldsAsync(context, connector_settings, client_authorisation, upload_settings, builtin_fields, cancellation_token).ConfigureAwait(false);
                    // A field set is built from a read-only view of the definition and supplies
                    // the builtin fields of the response. Field types and the flag for user-added
                    // fields are read from the definition itself, and a null settings list becomes
                    // an empty one.
                    var builtin_fields_temp = FieldSet.FromDefinition(builtin_fields.AsReadOnly());

                    // build response
                    var response = new GetDefaultUploadPropertiesResponse
                    {
                        UploadSettings = upload_settings.ToSettingsModels(IntegrationPasswordTransform.Base64Encode) ?? [],
                        BuiltinFields = builtin_fields_temp.BuiltinFields.Cast<TargetField>().ToUploadFields(),
                        FieldTypes = builtin_fields.AvailableFieldTypes,
                        AllowUserToAddFields = builtin_fields.AllowArbitraryFieldNameEntry
                    };

                    return Ok(response);
                },
                plugin_callback: plugin =>
                {
                    // Defaults are applied and passwords encoded on the plugin's settings before
                    // they are returned, matching the Base64Encode step in the connector branch.
                    var upload_settings = plugin.UploadSettings;
                    upload_settings.ApplyDefaults();
                    upload_settings.EncodePasswords();

                    // This branch sets StatusCode to Success explicitly, whereas the connector
                    // branch leaves it at the model's default.
                    var response = new GetDefaultUploadPropertiesResponse
                    {
                        StatusCode = ApiStatusCode.Success,
                        UploadSettings = upload_settings,
                        BuiltinFields = plugin.BuiltinFields,
                        FieldTypes = plugin.FieldTypes,
                        AllowUserToAddFields = plugin.AllowArbitraryFieldNameEntry
                    };

                    return Task.FromResult<IActionResult>(Ok(response));
                });

        }

        /// <summary>
        /// Takes the caller's current connection settings, upload settings and fields, and returns
        /// them filled in; custom fields are fetched from the provider only when
        /// GetCustomUploadFields is set.
        /// </summary>
        [HttpPost]
        [EISVersionedRoute("updateProperties", 1)]
        [SwaggerOperation(OperationId = "updateProperties")]
        [SwaggerResponse(StatusCodes.Status200OK, Description = "Fills in missing upload properties and retrieves custom upload fields if requested", Type = typeof(UpdateUploadPropertiesResponse))]
        [SwaggerResponse(StatusCodes.Status404NotFound, Description = "Returned when the integration id cannot be found")]
        public Task<IActionResult> UpdateProperties(string id, [FromBody] UpdateUploadPropertiesRequest request, [FromQuery] string? action_id = null, CancellationToken cancellation_token = default)
        {
            return ExecuteRequestAsync<IUpload>(id, action_id,
                connector_callback: async (connector, operation_context, action_provider, context) =>
                {
                    // build connector settings
                    var connector_settings = new Connectors.ConnectorSettings(_logger);
                    operation_context.ConnectionSettings(context, connector_settings);
                    connector_settings.Populate(request.ConnectionSettings, IntegrationPasswordTransform.Base64Decode);

                    // get the client authorisation
                    var client_authorisation = request.ClientAuthorisation.ConvertToClientAuthorisationNonNull();

                    // get the requested upload settings
                    var upload_settings = new Connectors.ConnectorSettings(_logger);
                    action_provider.SettingDefinitions(context, upload_settings);
                    // Unlike getDefaultProperties, this populates the upload settings from the
                    // request after the provider declares them, and no defaults are applied.
                    upload_settings.Populate(request.UploadSettings, IntegrationPasswordTransform.Base64Decode);

                    // get the builtin fields
                    var builtin_fields = new FieldSetDefinition("Root", false);
                    // Builtin fields are fetched with the caller's upload settings, so the
                    // provider sees the chosen settings rather than the defaults.
                    await action_provider.GetBuiltinUploadFieldsAsync(context, connector_settings, client_authorisation, upload_settings, builtin_fields, cancellation_token).ConfigureAwait(false);
                    var builtin_fields_temp = FieldSet.FromDefinition(builtin_fields.AsReadOnly());

                    // copy states from the given fields to the connector
                    request.BuiltinFields.CopyStatesTo(builtin_fields_temp);
                    request.CustomFields.CopyTo(builtin_fields_temp);

                    // request any custom fields from a given list
                    var status = ServiceStatusCodes.Success;
                    // By default the response echoes the custom fields now in the set, which are
                    // those copied from the request. The status stays Success unless the provider
                    // call below fails.
                    var custom_fields = builtin_fields_temp.CustomFields.Cast<TargetField>();
                    List<string> messages = [];

                    if (request.GetCustomUploadFields)
                    {
                        // Custom fields that implement ICoreFieldObject are converted to core
                        // definition objects and, together with the definition's templates, seed
                        // the CustomFields collection handed to the provider.
                        var builtin_field_objects = custom_fields.OfType<ICoreFieldObject>().Select(item => ConnectorsUtil.ConvertToCoreFieldDefinitionObject(item));
                        var custom_fields_temp = new CustomFields(builtin_field_objects, builtin_fields_temp.Definition.Templates);

                        // request and add all new custom fields to the custom fields list
                        var response = await action_provider.GetCustomUploadFieldsAsync(context, connector_settings, client_authorisation, upload_settings, builtin_fields_temp, custom_fields_temp, cancellation_token).ConfigureAwait(false);
                        // On success the custom fields are rebuilt from every
                        // TargetFieldDefinition in that collection. On failure the earlier custom
                        // fields are kept, and the provider's status and errors are returned, with
                        // null errors treated as none.
                        if (response.Status == ServiceStatusCodes.Success)
                        {
                            custom_fields = custom_fields_temp.Fields.OfType<TargetFieldDefinition>().Select(field => TargetField.FromDefinition(field.AsReadOnly()));
                        }
                        else
                        {
                            status = response.Status;
                            messages.AddRange(response.Errors ?? []);
                        }
                    }

                    // build response
                    var response_object = new UpdateUploadPropertiesResponse
                    {
                        StatusCode = status.ToStatusCode(),
                        Errors = messages,
                        UploadSettings = upload_settings.ToSettingsModels(IntegrationPasswordTransform.Base64Encode) ?? [],
                        BuiltinFields = builtin_fields_temp.BuiltinFields.Cast<TargetField>().ToUploadFields(),
                        CustomFields = custom_fields.ToUploadFields(),
                        FieldTypes = builtin_fields.AvailableFieldTypes,
                        AllowUserToAddFields = builtin_fields.AllowArbitraryFieldNameEntry
                    };

                    return Ok(response_object);
                },
                plugin_callback: plugin =>
                {
                    // The plugin's settings (a copy on each read) are overwritten in place with
                    // decoded request values before the update call.
                    var connection_settings = plugin.ConnectionSettings;
                    var upload_settings = plugin.UploadSettings;
                    connection_settings.Populate(request.ConnectionSettings, IntegrationPasswordTransform.Base64Decode);
                    upload_settings.Populate(request.UploadSettings, IntegrationPasswordTransform.Base64Decode);

                    // The plugin does all field work itself: the request's fields and the
                    // GetCustomUploadFields flag are passed through unchanged, and the second
                    // argument is null.
                    var response = plugin.UpdateUploadProperties(new()
                    {
                        ConnectionSettings = connection_settings,
                        UploadSettings = upload_settings,
                        BuiltinFields = request.BuiltinFields,
                        CustomFields = request.CustomFields,
                        GetCustomUploadFields = request.GetCustomUploadFields
                    }, null);

                    // Passwords are encoded only when upload settings come back; any null
                    // collection in the plugin's response becomes an empty list below.
                    response.UploadSettings?.EncodePasswords();

                    // A successful plugin response maps to ApiStatusCode.Success and any other
                    // result to ConnectorError.
                    var response_model = new UpdateUploadPropertiesResponse
                    {
                        StatusCode = response.Success ? ApiStatusCode.Success : ApiStatusCode.ConnectorError,
                        Errors = response.Errors,
                        UploadSettings = response.UploadSettings ?? [],
                        BuiltinFields = response.BuiltinFields ?? [],
                        CustomFields = response.CustomFields ?? [],
                        FieldTypes = response.FieldTypes ?? [],
                        AllowUserToAddFields = response.AllowUserToAddFields
                    };

                    return Task.FromResult<IActionResult>(Ok(response_model));
                });
        }

        #endregion
    }
}
