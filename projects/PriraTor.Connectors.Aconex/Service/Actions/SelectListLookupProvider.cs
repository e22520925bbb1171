/*
 * Supplies the allowed values of one document field in one project as lookup values.
 * SettingDefinitions declares the project ID and field name settings. LookupValuesAsync gets an
 * HTTP client from the shared Connector and checks both settings. It then fetches the project's
 * register schema, finds the named field among its entity creation fields and, if that field holds
 * multiple values, returns each value as a name/value pair. A blank setting, an unknown field or a
 * field without values gives an Error result with a logged warning, and exceptions are caught and
 * reported the same way.
 */
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Aconex.Library.Schema;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Lookup;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.Aconex.Service.Actions
{
    class SelectListLookupProvider : ILookup
    {
        /// <summary>
        /// Setting keys shared by SettingDefinitions and LookupValuesAsync, so both places must use
        /// these same names.
        /// </summary>
        private const string PROJECT_ID = "ProjectId";
        private const string FIELD_NAME = "FieldName";
        private readonly Connector _connector;

        public SelectListLookupProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Define the lookup settings needed for this connector
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings lookup_settings)
        {
            lookup_settings.AddTextSetting(PROJECT_ID, "Project ID", "Select the project to use when looking up field values.");
            lookup_settings.AddTextSetting(FIELD_NAME, "Field Name", "Select the document field to retrieve a list of values for.");
            return true;
        }

        public async Task<LookupValuesResult> LookupValuesAsync(
            IContext context,
            ISettings connection_settings,
            ClientAuthorisation client_authorisation,
            ISettings lookup_settings,
            CancellationToken cancellation_task)
        {
            try
            {
                var status =
                    _connector.CreateHttpClient(context, connection_settings, out var httpClient, out var message);
                if (status != StatusCodes.Success)
                {
                    return new LookupValuesResult(status, message);
                }

                var projectId = lookup_settings[PROJECT_ID].Value;
                var field_name = lookup_settings[FIELD_NAME].Value;
                // Both settings are read first but checked in order, so when both are blank only
                // the project ID error is reported.
                if (string.IsNullOrWhiteSpace(projectId))
                {
                    context.Logger.LogWarning("Project ID is required to lookup field values");
                    return new LookupValuesResult(StatusCodes.Error, "Project ID is required to lookup field values");
                }
                if (string.IsNullOrWhiteSpace(field_name))
                {
                    context.Logger.LogWarning("Field Name is required to lookup field values");
                    return new LookupValuesResult(StatusCodes.Error, "Field Name is required to lookup field values");
                }

                var registerSchema = httpClient.GetRegisterSchema(projectId);
                // The CurrentCulture comparison is case-sensitive, so the name must match the
                // schema identifier's casing: doctype does not match DocType. When several fields
                // match, the first one wins.
                var field = registerSchema.EntityCreationSchemaFields.FirstOrDefault(field => string.Equals(field.Identifier, field_name, StringComparison.CurrentCulture));
                if (field == null)
                {
                    context.Logger.LogWarning($"Could not find field '{field_name}' in registration schema");
                    return new LookupValuesResult(StatusCodes.Error, $"Could not find field '{field_name}' in registration schema");
                }

                // Only a MultiValueSchemaField carries a list of values, so any other field type
                // is reported as not supporting lookups.
                if (field is not MultiValueSchemaField multiValueSchemaField)
                {
                    context.Logger.LogWarning($"Field '{field_name}' does not support lookup values");
                    return new LookupValuesResult(StatusCodes.Error, $"Field '{field_name}' does not support lookup values");
                }

                var projects = multiValueSchemaField.SchemaValues;
                // Each schema value's text becomes the Name and its Id the Value, in the order the
                // schema lists them.
                return new LookupValuesResult(StatusCodes.Success, projects.Select(item => new LookupValue
                {
                    Name = item.Value,
                    Value = item.Id
                }));
            }
            catch (System.Exception ex)
            {
                // Exceptions from the schema request or the field search are logged in full and
                // returned as an Error with the exception message.
                context.Logger.LogWarning(ex, ex.ToString());
                return new LookupValuesResult(StatusCodes.Error, $"LookupValuesAsync Ex: {ex.Message}");
            }
        }
    }
}
