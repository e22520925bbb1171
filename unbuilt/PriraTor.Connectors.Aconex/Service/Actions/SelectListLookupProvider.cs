using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Lookup;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using PriraTor.Connectors.Aconex.Library.Schema;
using PriraTor.Connectors.Aconex.Library;

namespace PriraTor.Connectors.Aconex.Service.Actions
{
    /// <summary>
    /// Provide a set of lookup values to allow the user to select value(s) from a pre-defined set.
    /// 
    /// Values are provided from the Aconex field schema definition.
    /// </summary>
    [ActionDescriptor("SelectList", "Lookup Field Select List", Description = "Lookup select list options for project field.")]
    internal class SelectListLookupProvider : ILookup
    {
        /// <summary>
        /// These keys are used both to define the lookup settings and to read them back.
        /// </summary>
        private const string PROJECT_ID = "ProjectId";
        private const string FIELD_NAME = "FieldName";

        private readonly Connector _connector; //retain connector reference to share resources

        /// <summary>
        /// Implement the class constructor to allow connector level resources to be passed through.
        /// </summary>
        /// <param name="connector">The creator of this instance, shares resources etc.</param>
        public SelectListLookupProvider(Connector connector)
        {
            _connector = connector;
        }

        #region IAction

        /// <summary>
        /// Define the settings required to perform this lookup action.
        /// </summary>
        /// <param name="context">Provides centralised logging etc.</param>
        /// <param name="lookup_settings"></param>
        /// <returns></returns>
        public bool SettingDefinitions(IContext context, ISettings lookup_settings)
        {
            lookup_settings.AddTextSetting(PROJECT_ID, "Project ID", "Select the project to use when looking up field values.", TextBoxValidations.None, "");
            lookup_settings.AddTextSetting(FIELD_NAME, "Field Name", "Select the document field to retrieve a list of values for.", TextBoxValidations.None, "");

            return true;
        }

        #endregion
        #region ILookupProvider

        /// <summary>
        /// This function will be called when the user initiates this lookup action on a field.
        /// </summary>
        /// <param name="context">Provides centralised logging etc.</param>
        /// <param name="connection_settings">The connection (to the provider) configuration properties.</param>
        /// <param name="client_authorisation">Supplies the access token to the provider.</param>
        /// <param name="lookup_settings">The connection (to the provider) configuration properties.</param>
        /// <param name="cancellation_task">Supplies a means of determining if the task has been cancelled by the caller.</param>
        /// <returns></returns>
        public async Task<LookupValuesResult> LookupValuesAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings lookup_settings, CancellationToken cancellation_task)
        {
            try
            {
                // A new client is built from the connection settings on every lookup call.
                var status = _connector.CreateHttpClient(context, connection_settings, out var http_client, out var error_message);

                if (status != StatusCodes.S_OK)
                {
                    return new LookupValuesResult(status, error_message);
                }

                string project_id = lookup_settings[PROJECT_ID].Value;
                string field_name = lookup_settings[FIELD_NAME].Value;

                // Whitespace-only values are rejected here, which is stricter than the
                // IsNullOrEmpty checks in CreateHttpClient.
                if (string.IsNullOrWhiteSpace(project_id))
                {
                     context.LogDebugMessage(LogLevel.Information, "Project ID is required to lookup field values");
                    return new LookupValuesResult(StatusCodes.E_FAIL, "Project ID is required to lookup field values");
                }
                if (string.IsNullOrWhiteSpace(field_name))
                {
                    context.LogDebugMessage(LogLevel.Information, "Field Name is required to lookup field values");
                    return new LookupValuesResult(StatusCodes.E_FAIL, "Field Name is required to lookup field values");
                }

                // The registration schema is fetched from the server on every call and is not
                // cached.
                var registration_schema = http_client.GetRegisterSchema(project_id);

                // Identifiers are matched case-sensitively under the current culture. If two
                // fields share an identifier, the first one wins.
                var field = registration_schema.EntityCreationSchemaFields.FirstOrDefault(schema_field => string.Equals(schema_field.Identifier, field_name, StringComparison.CurrentCulture));

                if (field == null)
                {
                    context.LogDebugMessage(LogLevel.Information, "Could not find field '" + field_name + "' in registration schema");
                    return new LookupValuesResult(StatusCodes.E_FAIL, "Could not find field '" + field_name + "' in registration schema");
                }
                // Only multi-value fields carry a list of allowed values. Other field types are
                // reported as unsupported.
                if (!(field is MultiValueSchemaField))
                {
                    context.LogDebugMessage(LogLevel.Information, "Field '" + field_name + "' does not support lookup values");
                    return new LookupValuesResult(StatusCodes.E_FAIL, "Field '" + field_name + "' does not support lookup values");
                }   

                var values = (field as MultiValueSchemaField).SchemaValues;

                // The user sees the value text, while the schema value id is stored. An empty
                // value list still returns S_OK with no entries.
                return new LookupValuesResult(StatusCodes.S_OK, values.Select(item => new LookupValue() { Name = item.Value, Value = item.Id }));
            }
            catch (System.Exception ex)
            {
                // Any failure, including one from the schema request, is logged and returned as
                // E_FAIL rather than thrown.
                context.LogException(LogLevel.Error, ex, false);

                return new LookupValuesResult(StatusCodes.E_FAIL, "LookupValuesAsync Ex: " + ex.Message);
            }
        }

        #endregion
    }
}
