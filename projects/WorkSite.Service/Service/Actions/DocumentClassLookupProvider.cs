/*
 * Lists WorkSite document classes as lookup values, optionally limited by a configured parent
 * class name. SettingDefinitions registers that parent setting, and LookupValuesAsync reads it
 * back under the same key. LookupValuesAsync opens a pooled connection, resolves its configured
 * database, searches the classes and turns each one into a display/value pair. Failures come back
 * as a result carrying a message rather than being thrown, and exceptions are also logged as
 * warnings.
 */
using PriraTor.Connectors.Sdk.Service;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using D = PriraTor.Connectors.Sdk.Service.Actions.Lookup;

namespace PriraTor.Connectors.WorkSite.Service.Actions
{
    /// <summary>
    /// Implements an lookup for WorkSite document class
    /// </summary>
    internal class DocumentClassLookupProvider : PriraTor.Connectors.Sdk.Service.Actions.ILookup
    {
        /// <summary>
        /// Passed to SearchDocumentClasses as its result limit; this lookup has no setting to
        /// change it.
        /// </summary>
        private const int MAX_RESULTS = 500;
        /// <summary>
        /// Setting key shared by SettingDefinitions and LookupValuesAsync, so both must use the
        /// same string.
        /// </summary>
        private const string PARENT_DOCUMENT_CLASS_NAME = "ParentDocumentClassName";

        private readonly Connector _connector;

        /// <summary>
        /// Creates a new instance of the document class lookup provider
        /// </summary>
        public DocumentClassLookupProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Lookup settings definitions
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings lookup_settings)
        {
            // Add settings

            lookup_settings.AddTextSetting(PARENT_DOCUMENT_CLASS_NAME, "Parent document class name", "", TextBoxValidations.None, "");

            // Done

            return true;
        }

        /// <summary>
        /// Looks-up all the value of the lookup
        /// </summary>
        public async System.Threading.Tasks.Task<D.LookupValuesResult> LookupValuesAsync(IContext context, ISettings connection_settings, Sdk.Service.Authorisation.ClientAuthorisation client_authorisation, ISettings lookup_settings, System.Threading.CancellationToken cancellation_token)
        {
            try
            {
                // A non-success status is returned unchanged, so the caller sees the connector's
                // own code and message.
                StatusCodes st = _connector.CreateConnection(context, connection_settings, out Library.IPooledConnection pooled_connection, out string message);
                if (st != StatusCodes.Success)
                {
                    return new D.LookupValuesResult(st, message);
                }

                // Disposes the connection on every exit from this block, including the early
                // failure returns.
                using (pooled_connection)
                {
                    if (!pooled_connection.Instance.GetDatabaseByName(pooled_connection.Parameters.Database, out var db, out message))
                    {
                        return new D.LookupValuesResult(StatusCodes.Failed, message);
                    }

                    string parent = lookup_settings[PARENT_DOCUMENT_CLASS_NAME].Value;

                    // Passes a null search with the like flag set, so only the parent setting and
                    // the limit narrow the results.
                    if (!pooled_connection.Instance.SearchDocumentClasses(db, parent, null, true, MAX_RESULTS, out var results, out message))
                    {
                        return new D.LookupValuesResult(StatusCodes.Failed, "Lookup document classes failed: " + message);
                    }

                    // Null results become an empty list rather than a failure; the description is
                    // what is shown and the class name is the value stored.
                    IEnumerable<D.LookupValue> r = results?.OrderBy(document_class => document_class.Description).Select(document_class => new D.LookupValue()
                    {
                        Name = document_class.Description,
                        Value = document_class.Name
                    }) ?? Array.Empty<D.LookupValue>();

                    return new D.LookupValuesResult(StatusCodes.Success, r);
                }
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());

                return new D.LookupValuesResult(StatusCodes.Failed, ex.Message);
            }
        }
    }
}
