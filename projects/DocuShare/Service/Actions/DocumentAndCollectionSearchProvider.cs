/*
 * Exposes a document-and-collection search action for a connector. It declares the action's
 * settings, lists the fields a user can search on with their allowed operators, and runs searches.
 * A search opens a pooled connection through the connector and turns each query filter into a
 * wildcard term plus a search field. It then asks the connection's handler for matching
 * collections, files or both, capped by the configured maximum. Results are sorted by title and
 * returned as leaf nodes carrying a fixed set of properties; exceptions raised inside either
 * method's try block are logged and returned as error results, and the connection is disposed when
 * the search ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.DocuShare.Library;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Search;
using PriraTor.Connectors.Sdk.Service.Authorisation;

namespace PriraTor.Connectors.DocuShare.Service.Actions
{
    /// <summary>
    /// Search provider whose searches all go through the connector passed to its constructor; it
    /// keeps no other state between calls.
    /// </summary>
    [ActionDescriptor("DocumentAndCollection", "Search for Documents and Collections", Description = "Search for documents and collections.")]
    internal class DocumentAndCollectionSearchProvider : ISearch
    {
        private readonly Connector _connector;

        /// <summary>
        /// Reads and declares the two action settings. The string constants serve both as the
        /// setting keys and as the list values the user picks from.
        /// </summary>
        private class Settings
        {
            public const string MAX_RESULTS = "MaxResults";
            public const string SEARCH_TYPE = "SearchType";
            public const string SEARCH_TYPE_DOCUMENT = "Document";
            public const string SEARCH_TYPE_COLLECTION = "Collection";
            public const string SEARCH_TYPE_BOTH = "Document and Collection";
            /// <summary>
            /// These three values form the Search Type list, and SearchTypeFromName matches exactly
            /// these strings.
            /// </summary>
            public static readonly string[] SEARCH_TYPES = { SEARCH_TYPE_DOCUMENT, SEARCH_TYPE_COLLECTION, SEARCH_TYPE_BOTH };

            public string SearchType { get; }

            public int MaxResults { get; }

            /// <summary>
            /// Reads the stored values by key. MaxResults is converted with 200 passed to
            /// ForceConvertToInteger, the same figure declared as the text setting's default.
            /// </summary>
            public Settings(ISettings action_settings)
            {
                SearchType = action_settings[SEARCH_TYPE].Value;
                MaxResults = action_settings[MAX_RESULTS].Value.ForceConvertToInteger(200);
            }

            /// <summary>
            /// Declares Search Type as a list defaulting to Document and Max Results as an
            /// integer-validated text box defaulting to "200". It reports success unconditionally.
            /// </summary>
            public static bool SettingDefinitions(IContext context, ISettings search_settings)
            {
                search_settings.AddListSetting(SEARCH_TYPE, "Search Type", "Search Type", SEARCH_TYPE_DOCUMENT, SEARCH_TYPES);
                search_settings.AddTextSetting(MAX_RESULTS, "Max Results", "Maximum size of search results", TextBoxValidations.Integer, "200");
                return true;
            }

            /// <summary>
            /// A C# string switch is ordinal and case-sensitive, so "document" in lower case falls
            /// to SearchTarget.None. The combined option returns both flags, Collection | Document.
            /// </summary>
            public static SearchTarget SearchTypeFromName(string search_type)
            {
                switch (search_type)
                {
                    case SEARCH_TYPE_DOCUMENT:
                        return SearchTarget.Document;
                    case SEARCH_TYPE_COLLECTION:
                        return SearchTarget.Collection;
                    case SEARCH_TYPE_BOTH:
                        return SearchTarget.Collection | SearchTarget.Document;
                    default:
                        return SearchTarget.None;
                }
            }
        }

        public DocumentAndCollectionSearchProvider(Connector connector)
        {
            _connector = connector;
        }

        public bool SettingDefinitions(IContext context, ISettings search_settings)
        {
            return Settings.SettingDefinitions(context, search_settings);
        }

        /// <summary>
        /// The field list is fixed and does not depend on the connection or on the settings. Each
        /// field offers the same four operators. Content is marked as the default, and Custom is
        /// editable so the user can type their own field id. Any exception, including one raised
        /// while reading the search settings, is logged and returned as an error result.
        /// </summary>
        public async Task<GetSearchTypesResult> GetSearchTypesAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings search_settings, CancellationToken cancellation_token)
        {
            try
            {
                var settings = new Settings(search_settings);

                return GetSearchTypesResult.Create(StatusCodes.AOK, new[]
                {
                    new SearchType("Content", "Content", new []{
                        SearchComparisonOperator.EqualTo,
                        SearchComparisonOperator.StartsWith,
                        SearchComparisonOperator.EndsWith,
                        SearchComparisonOperator.Contains })
                    { Default = true},
                    new SearchType("CreationDate", "Creation Date", new []{
                        SearchComparisonOperator.EqualTo,
                        SearchComparisonOperator.StartsWith,
                        SearchComparisonOperator.EndsWith,
                        SearchComparisonOperator.Contains }),
                    new SearchType("Document", "File Name", new []{
                        SearchComparisonOperator.EqualTo,
                        SearchComparisonOperator.StartsWith,
                        SearchComparisonOperator.EndsWith,
                        SearchComparisonOperator.Contains }),
                    new SearchType("getcontenttype", "File type", new []{
                        SearchComparisonOperator.EqualTo,
                        SearchComparisonOperator.StartsWith,
                        SearchComparisonOperator.EndsWith,
                        SearchComparisonOperator.Contains }),
                    new SearchType("keywords", "Keywords", new []{
                        SearchComparisonOperator.EqualTo,
                        SearchComparisonOperator.StartsWith,
                        SearchComparisonOperator.EndsWith,
                        SearchComparisonOperator.Contains }),
                    new SearchType("getlastmodified", "Modified Date", new []{
                        SearchComparisonOperator.EqualTo,
                        SearchComparisonOperator.StartsWith,
                        SearchComparisonOperator.EndsWith,
                        SearchComparisonOperator.Contains }),
                    new SearchType("EntityOwner", "Owner", new []{
                        SearchComparisonOperator.EqualTo,
                        SearchComparisonOperator.StartsWith,
                        SearchComparisonOperator.EndsWith,
                        SearchComparisonOperator.Contains }),
                    new SearchType("displayname", "Title", new []{
                        SearchComparisonOperator.EqualTo,
                        SearchComparisonOperator.StartsWith,
                        SearchComparisonOperator.EndsWith,
                        SearchComparisonOperator.Contains }),
                    new SearchType("Custom", "Custom", new []{
                        SearchComparisonOperator.EqualTo,
                        SearchComparisonOperator.StartsWith,
                        SearchComparisonOperator.EndsWith,
                        SearchComparisonOperator.Contains })
                    { Editable = true }
                });
            }
            catch (Exception e)
            {
                context.LogException(LogLevel.Error, e);
                return GetSearchTypesResult.Create(StatusCodes.Error, e.Message);
            }
        }

        public async Task<SearchNodesResult> SearchNodesAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings search_settings, SearchQuery search_query, string parent_id, CancellationToken cancellation_token)
        {
            // Declared outside the try so the finally block can dispose it. It stays null if
            // connection creation throws before assigning it.
            IPooledConnection connection = null;

            try
            {
                var settings = new Settings(search_settings);

                // Any status other than AOK ends the search with a generic logon error. The
                // finally block still disposes whatever connection was handed back.
                var status_code = _connector.CreateConnection(context, connection_settings, out connection);

                if (status_code != StatusCodes.AOK)
                {
                    context.LogDebugMessage(LogLevel.Information, "Error logging on");

                    return new SearchNodesResult(StatusCodes.Error,  "Error logging on" );
                }

                var handler = connection.Instance;

                // Each filter becomes one SearchParameter. For example, field "keywords" with
                // StartsWith and value "tax" yields SearchTypes.Keywords, term "tax*" and Property
                // "keywords". The raw field id is kept in Property, so a Custom field still
                // reaches the handler under the name the user typed.
                var filters = search_query.Filters.Select((search_filter) =>
                {
                    var filter = ConvertToFilter(search_filter.Operator, search_filter.Value);
                    return new SearchParameter() { SearchType = ConvertToSearchType(search_filter.FieldId), Term = filter, Property = search_filter.FieldId };
                }).ToList();

                // The target comes from the query's TypeId, not from the stored SearchType
                // setting. A TypeId outside the three list values maps to SearchTarget.None.
                var search_results = handler.SearchForCollectionsOrFiles(filters, Settings.SearchTypeFromName(search_query.TypeId), settings.MaxResults);

                // Handler failures are passed back with the handler's own message and are not
                // logged here.
                if (!search_results.Success)
                {
                    return new SearchNodesResult(StatusCodes.Error, search_results.ErrorMessage);
                }
                // Column definitions whose ids match the keys of every node's Properties
                // dictionary below.
                var properties = new List<NodeProperty>
                {
                    new NodeProperty("Title", "Title", NodePropertyTypes.String),
                    new NodeProperty("Handle", "Handle", NodePropertyTypes.String),
                    new NodeProperty("ParentHandle", "Parent Handle", NodePropertyTypes.String),
                    new NodeProperty("Type", "Type", NodePropertyTypes.String),
                    new NodeProperty("MimeType", "Mime Type", NodePropertyTypes.String),
                    new NodeProperty("IsLocked", "Is Locked", NodePropertyTypes.Boolean),
                };

                // If Value is null, nodes is null and an empty sequence is returned instead.
                // Sorting uses the default string comparer, so results with a null title come
                // first. Each result is reported as a leaf (HasChildren false), even when it is a
                // collection. IsLocked is rendered as "True" or "False".
                var nodes = search_results.Value?.OrderBy((result) => result.Title).Select((result) => new SearchNode()
                {
                    Id = result.Handle,
                    IsContainer = result.IsCollection,
                    Name = result.Title,
                    HasChildren = false,
                    Properties = new Dictionary<string, string>()
                    {
                        {"Title", result.Title },
                        {"Handle", result.Handle },
                        {"ParentHandle", result.ParentHandle },
                        {"Type", result.Type },
                        {"MimeType", result.MimeType },
                        {"IsLocked", Convert.ToString(result.IsLocked) }
                    }
                });

                return new SearchNodesResult(StatusCodes.AOK, properties, nodes ?? Enumerable.Empty<SearchNode>());
            }
            catch (Exception e)
            {
                context.LogException(LogLevel.Error, e);
                return new SearchNodesResult(StatusCodes.Error, e.Message);
            }
            finally
            {
                // Runs on success, early return and exception alike.
                connection?.Dispose();
            }
        }

        /// <summary>
        /// Wraps the value in asterisks according to the operator. With "report", Contains gives
        /// "*report*", StartsWith gives "report*" and EndsWith gives "*report". EqualTo and any
        /// unlisted operator pass the value through unchanged. A null value concatenates as empty,
        /// so Contains on null yields "**".
        /// </summary>
        internal static string ConvertToFilter(FilterOperators filter_operator, string exp)
        {
            switch (filter_operator)
            {
                case FilterOperators.Contains:
                    return "*" + exp + "*";
                case FilterOperators.StartsWith:
                    return exp + "*";
                case FilterOperators.EndsWith:
                    return "*" + exp;
                case FilterOperators.EqualTo:
                    return exp;
                default:
                    return exp;
            }
        }

        /// <summary>
        /// The field id is lowercased before the switch, so it matches in any letter case when it
        /// is one of these lowercase labels. Any other id, including ids typed into
        /// the editable "Custom" type, maps to SearchTypes.Custom.
        /// </summary>
        internal static SearchTypes ConvertToSearchType(string search)
        {
            // A null field id skips every case and maps to SearchTypes.Custom.
            switch (search?.ToLowerInvariant())
            {
                case "content":
                    return SearchTypes.Content;

                case "creationdate":
                    return SearchTypes.CreatedTime;

                case "document":
                    return SearchTypes.FileName;

                case "getcontenttype":
                    return SearchTypes.FileType;

                case "keywords":
                    return SearchTypes.Keywords;

                case "getlastmodified":
                    return SearchTypes.ModifiedTime;

                case "entityowner":
                    return SearchTypes.Owner;

                case "displayname":
                    return SearchTypes.Title;

                default:
                    return SearchTypes.Custom;
            }
        }
    }
}
