/*
 * Fills a drop-down list with the menu items that the DocuShare server defines for one property of
 * one object type. The two required names come from text settings, which are checked before any
 * connection is opened. The pooled connection is then used for a single GetPropertyMenuItems call,
 * and the items come back sorted by position as name/value pairs. Errors at any step are returned
 * as an error result, and the connection is disposed of in the finally block whatever the outcome.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.DocuShare.Library;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Lookup;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using PriraTor.Connectors.Sdk.Common;

namespace PriraTor.Connectors.DocuShare.Service.Actions
{
    /// <summary>
    /// Property Menu Item Lookup Action provider.
    /// </summary>
    [ActionDescriptor("PropertyMenuItem", "Lookup Property Menu Items", Description = "Lookup property menu items (drop-down list).")]
    internal class PropertyMenuItemLookupProvider : ILookup
    {
        /// <summary>
        /// Connector used to open a new pooled connection on each lookup.
        /// </summary>
        private readonly Connector _connector;

        public PropertyMenuItemLookupProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Yield setting definitions for the lookup.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings lookup_settings)
        {
            return Settings.SettingDefinitions(context, lookup_settings);
        }

        /// <summary>
        /// Typed view over the lookup settings; its keys are private, so only this class defines
        /// and reads them.
        /// </summary>
        private class Settings
        {
            private const string OBJECT_TYPE = "ObjectType";
            private const string OBJECT_PROPERTY = "ObjectProperty";

            public string ObjectType { get; }
            public string LookupProperty { get; }

            /// <summary>
            /// Reads the raw text values, which may be empty because both settings default to "".
            /// </summary>
            public Settings(ISettings action_settings)
            {
                ObjectType = action_settings[OBJECT_TYPE].Value;
                LookupProperty = action_settings[OBJECT_PROPERTY].Value;
            }

            public static bool SettingDefinitions(IContext context, ISettings lookup_settings)
            {
                // Both settings default to an empty string, so a lookup fails validation until the
                // user fills them in.
                lookup_settings.AddTextSetting(
                    OBJECT_TYPE,
                    "Object Type",
                    "The object type that the field belongs to.",
                    defaultValue: "");

                lookup_settings.AddTextSetting(
                    OBJECT_PROPERTY,
                    "Lookup Property",
                    "The property to retrieve menu items from.",
                    defaultValue: "");

                return true;
            }
        }

        /// <summary>
        /// Fetch the lookup values.
        /// </summary>
        /// <param name="context">The calling context.</param>
        /// <param name="connection_settings">The action connection settings.</param>
        /// <param name="client_authorisation">The authorisation token provided by the client that is the result of the Authenticate() action.  May be null if interactive authentication was setup and not yet confirmed with a 2FA.</param>
        /// <param name="lookup_settings">The lookup settings.</param>
        /// <param name="cancellation_token">A cancellation token used to communicate a request for cancellation.</param>
        /// <returns>A task returning the result of the lookup action.</returns>
        public async Task<LookupValuesResult> LookupValuesAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings lookup_settings, CancellationToken cancellation_token)
        {
            IPooledConnection connection = null;

            try
            {
                Settings settings = new Settings(lookup_settings);
                // Checks run before connecting, so a blank setting returns an error without
                // opening a connection; whitespace-only input counts as blank.
                if (string.IsNullOrWhiteSpace(settings.ObjectType))
                {
                    context.LogDebugMessage(LogLevel.Warning, "Object Type is required");
                    return new LookupValuesResult(StatusCodes.Error, "Object Type is required");
                }
                if (string.IsNullOrWhiteSpace(settings.LookupProperty))
                {
                    context.LogDebugMessage(LogLevel.Warning, "Lookup field parameter is blank");
                    return new LookupValuesResult(StatusCodes.Error, "Lookup field parameter is blank");
                }

                // Any non-OK connector status is reported as StatusCodes.Error rather than passed
                // through.
                StatusCodes status = _connector.CreateConnection(context, connection_settings, out connection);
                if (status != StatusCodes.OK)
                {
                    context.LogDebugMessage(LogLevel.Warning, "Error logging on");
                    return new LookupValuesResult(StatusCodes.Error, "Error logging on");
                }

                IWebClient client = connection.Instance;

                context.LogDebugMessage(LogLevel.Info, "Getting property menu items");
                // Both the object type and the property name are passed exactly as entered, with
                // no trimming.
                var ret = client.GetPropertyMenuItems(settings.ObjectType, settings.LookupProperty);

                if (!ret.Success)
                {
                    return new LookupValuesResult(StatusCodes.Error, ret.ErrorMessage);
                }

                // Null entries are dropped, and the rest are sorted by ascending Position. Each
                // entry's Value becomes the displayed Name and its ID becomes the stored value.
                // For example, items (Position 2, "B", ID 7) and (Position 1, "A", ID 3) yield A→3
                // then B→7.
                var lookup_values = ret.Value
                    .NonNull()
                    .OrderBy(prop_item => prop_item.Position)
                    .Select(prop_item => new LookupValue()
                    {
                        Name = prop_item.Value,
                        Value = prop_item.ID
                    });

                // Done.
                return new LookupValuesResult(StatusCodes.OK, lookup_values);
            }
            catch (Exception exception)
            {
                // Exceptions are logged and their message returned, so the lookup ends with an
                // error result instead of an exception.
                context.LogException(LogLevel.Error, exception);
                return new LookupValuesResult(StatusCodes.Error, exception.Message);
            }
            finally
            {
                // Disposes of the connection on every exit path, including the validation and
                // logon failures where it was never assigned.
                connection?.Dispose();
            }
        }
    }
}
