/*
 * Returns the backend's document types as lookup values. It declares no settings and opens a
 * connection through the shared connector on each call. It maps each type to a value carrying a
 * display name and a combined name and id. A failure from the connection or from the fetch is
 * passed back with its status and message.
 */
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Lookup;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using Microsoft.Extensions.Logging;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.MelriDex.Service.Actions
{
    /// <summary>
    /// Lookup document types
    /// </summary>
    internal class DocumentTypeLookup : ILookup
    {
        private readonly ConnectorBase _connector;

        public DocumentTypeLookup(ConnectorBase connector)
        {
            _connector = connector ?? throw new System.ArgumentNullException(nameof(connector));
        }

        /// <summary>
        /// Called to retrieve information about this action,
        /// including information about any settings that it requires
        /// </summary>
        /// <param name="setting_definitions">The collection of setting definitions to update</param>
        /// <returns>A boolean value indicating the success of the operation</returns>
        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            // Nothing is declared, and LookupValuesAsync reads nothing from lookup_settings.
            return true;
        }

        /// <summary>
        /// Called to retrieve values from an external source
        /// </summary>
        public async Task<LookupValuesResult> LookupValuesAsync(IContext context,
                                                         ISettings connection_settings,
                                                         ClientAuthorisation client_authorisation,
                                                         ISettings lookup_settings,
                                                         CancellationToken cancellation_token)
        {
            // If no connection can be made, its status and message are returned and the backend is
            // not called.
            var (status_code, connection, message) = _connector.GetOrCreateConnection(context.Logger, connection_settings);
            if (status_code != StatusCodes.Success)
            {
                return new LookupValuesResult(status_code, message);
            }

            using (connection)
            {
                var get_result = await connection.Instance.GetDocumentTypesAsync().ConfigureAwait(false);
                if (!get_result.Success)
                {
                    context.Logger.LogWarning($"Get document types failed. {get_result}");
                    // Unlike the search action, the backend's own status code is returned here
                    // rather than InternalError.
                    return new LookupValuesResult(get_result.StatusCode, get_result.ErrorMessage);
                }

                // Value joins name and id with "::". For example, a type named Invoice with id 7
                // gives the name "Invoice" and the value "Invoice::7", so the id travels with the
                // chosen value.
                var values = get_result.Value.Select(
                    document_type =>
                        new LookupValue
                        {
                            Name = document_type.TypeName,
                            Value = $"{document_type.TypeName}::{document_type.TypeId}"
                        }
                    );
                return new LookupValuesResult(StatusCodes.Success, values);
            }
        }
    }
}
