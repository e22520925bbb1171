/*
 * Offers document and folder search to the connector platform. SettingDefinitions declares a
 * folder path and two checkboxes. GetSearchTypesAsync reads those checkboxes to decide which
 * search types appear, each with a name field and an ID field. SearchNodesAsync takes the chosen
 * type id and filter values, opens a connection through the shared connector, runs the search and
 * fetches one page of results. It then turns each result into a node whose id encodes its node
 * type and path. Settings arrive on every call, and the connector is the only state the class
 * holds.
 */
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Search;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using Microsoft.Extensions.Logging;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.MelriDex.Service.Actions
{
    /// <summary>
    /// Handles searching for documents and folders.
    /// </summary>
    internal class DocumentAndFolderSearch : ISearch
    {
        /// <summary>
        /// Settings used for searching.
        /// </summary>
        private const string FOLDER_PATH = "FolderPath";
        /// <summary>
        /// GetSearchTypesAsync reads the checkboxes back through these same constants, so a key
        /// must match in both places for its checkbox to have any effect.
        /// </summary>
        private const string SEARCH_DOCUMENTS = "SearchDocuments";
        private const string SEARCH_FOLDERS = "SearcFolders";

        /// <summary>
        /// Search types.
        /// </summary>
        private const string SEARCH_TYPE_DOCUMENT = "Document";
        /// <summary>
        /// These ids serve both as the type ids handed to the platform and as the cases in
        /// SearchNodesAsync's switch, so changing only one side makes that search type fail as
        /// unsupported.
        /// </summary>
        private const string SEARCH_TYPE_FOLDER = "Folder";
        /// <summary>
        /// These are used as search field ids and as the keys matched against the query's filters;
        /// the name id is also the key of a display property.
        /// </summary>
        private const string NAME_SEARCH_FIELD= "Name";
        private const string NUMBER_SEARCH_FIELD = "Number";
        private readonly ConnectorBase _connector;

        /// <summary>
        /// Constructor
        /// </summary>
        public DocumentAndFolderSearch(ConnectorBase connector)
        {
            _connector = connector ?? throw new System.ArgumentNullException(nameof(connector));
        }

        /// <summary>
        /// Called to retrieve information about this action, including information about any settings that the it requires
        /// </summary>
        /// <param name="setting_definitions">List of settings required by this action</param>
        /// <returns>A boolean value indicating the success of the operation</returns>
        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            // The value is passed unchanged as the folder argument of every backend search in
            // SearchNodesAsync.
            setting_definitions.AddTextSetting(FOLDER_PATH, "Search In Folder",
                "Search within this folder path, or leave blank for global search");
            setting_definitions.AddCheckBoxSetting(SEARCH_DOCUMENTS, "Search Documents", "Search for documents", "true", "false", true);
            setting_definitions.AddCheckBoxSetting(SEARCH_FOLDERS, "Search Folders", "Search for folders", "true", "false", true);
            return true;
        }

        /// <summary>
        /// Called to retrieve the search types that this search supports
        /// </summary>
        public Task<GetSearchTypesResult> GetSearchTypesAsync(IContext context,
                                                              ISettings connection_settings,
                                                              ClientAuthorisation client_authorisation,
                                                              ISettings search_settings,
                                                              CancellationToken cancellation_token)
        {
            var search_types = new List<SearchType>();
            // Types are added in a fixed order, Document then Folder; with both boxes cleared the
            // list is empty but the status is still Success.
            if (search_settings[SEARCH_DOCUMENTS].Checked)
            {
                // Name allows only Contains and ID only IsEqualTo; SearchNodesAsync reads each
                // filter's value but never its operator.
                search_types.Add(
                    new SearchType(SEARCH_TYPE_DOCUMENT, SEARCH_TYPE_DOCUMENT, new SearchField[]
                    {
                        new SearchField(NAME_SEARCH_FIELD, NAME_SEARCH_FIELD, new FilterOperators[]{ FilterOperators.Contains }),
                        new SearchField(NUMBER_SEARCH_FIELD, "Document ID", new FilterOperators[]{ FilterOperators.IsEqualTo })
                    })
                );
            }
            if (search_settings[SEARCH_FOLDERS].Checked)
            {
                search_types.Add(
                    new SearchType(SEARCH_TYPE_FOLDER, SEARCH_TYPE_FOLDER, new SearchField[]
                    {
                        new SearchField(NAME_SEARCH_FIELD, NAME_SEARCH_FIELD, new FilterOperators[]{ FilterOperators.Contains }),
                        new SearchField(NUMBER_SEARCH_FIELD, "Folder ID", new FilterOperators[]{ FilterOperators.IsEqualTo })
                    })
                );
            }
            // Nothing here waits on I/O, so the list is wrapped in an already completed task.
            return Task.FromResult(new GetSearchTypesResult(StatusCodes.Success, search_types));
        }

        /// <summary>
        /// Called to search
        /// </summary>
        /// <returns>The first page of matching documents or folders</returns>
        public async Task<SearchNodesResult> SearchNodesAsync(IContext context,
                                                         ISettings connection_settings,
                                                         ClientAuthorisation client_authorisation,
                                                         ISettings search_settings,
                                                         SearchQuery search_query,
                                                         string parent_id,
                                                         CancellationToken cancellation_token)
        {
            // If no connection can be made, its status and message are returned unchanged and no
            // search is attempted.
            var (status_code, connection, message) = _connector.GetOrCreateConnection(context.Logger, connection_settings);
            if (status_code != StatusCodes.Success)
            {
                return new SearchNodesResult(status_code, message);
            }

            // The connection is disposed when this block exits, on the success path and on each
            // early error return below.
            using (connection)
            {
                var search_folder = search_settings[FOLDER_PATH].Value;
                // The first filter with each field id is used; a missing filter or null Filters
                // gives null, which is passed on as is. For example, a query with only Name set to
                // "report" gives search_name "report" and search_number null.
                var search_name = search_query.Filters?.FirstOrDefault(filter => filter.FieldId == NAME_SEARCH_FIELD)?.Value;
                var search_number = search_query.Filters?.FirstOrDefault(filter => filter.FieldId == NUMBER_SEARCH_FIELD)?.Value;
                MelriDex.Library.ClientResult search_result;
                NodeTypes node_type;
                // The type id chooses both the backend's scope literals and the node type later
                // applied to every result node.
                switch (search_query.TypeId)
                {
                    case SEARCH_TYPE_DOCUMENT:
                        context.Logger.LogInformation($"Searching for documents within '{search_folder}'. SearchName='{search_name}' SearchNumber='{search_number}'");
                        // The Folder case differs from this call only in its two string literals
                        // and the node type it records.
                        search_result = await connection.Instance.SearchAsync(search_folder, search_name, search_number, "DOCUMENTSONLY", "DOCUMENTNAME", true).ConfigureAwait(false);
                        node_type = NodeTypes.Document;
                        break;
                    case SEARCH_TYPE_FOLDER:
                        context.Logger.LogInformation($"Searching for folders within '{search_folder}'. SearchName='{search_name}' SearchNumber='{search_number}'");
                        search_result = await connection.Instance.SearchAsync(search_folder, search_name, search_number, "FOLDERSONLY", "FOLDERNAME", true).ConfigureAwait(false);
                        node_type = NodeTypes.Folder;
                        break;
                    default:
                        // Any id other than the two type constants is rejected as an internal
                        // error rather than answered with an empty result.
                        context.Logger.LogWarning($"Search type is not supported. Id='{search_query.TypeId}'");
                        return new SearchNodesResult(StatusCodes.InternalError, $"Search type is not supported. Id='{search_query.TypeId}'");
                }

                // A backend failure is reported as InternalError, and only its error message is
                // kept.
                if (!search_result.Success)
                {
                    return new SearchNodesResult(StatusCodes.InternalError, search_result.ErrorMessage);
                }

                context.Logger.LogInformation("Getting first page of results");
                // This takes no arguments, so it relies on the search just run on this same
                // connection and must follow it; only this one page is fetched, so later results
                // are not returned.
                var page_result = await connection.Instance.GetNextSearchPageAsync().ConfigureAwait(false);
                if (!page_result.Success)
                {
                    return new SearchNodesResult(StatusCodes.InternalError, page_result.ErrorMessage);
                }

                // Every result is converted with the single node type chosen by the switch above.
                var search_nodes = page_result.Value.Results
                    .Select(node => ConvertSearchResultToSearchNode(node, node_type))
                    .ToList();
                // The display properties declare only Name and Path, while each node also carries
                // a Type property.
                return new SearchNodesResult(StatusCodes.Success, CreateDisplayProperties(), search_nodes);
            }
        }

        /// <summary>
        /// A new list is built on each call, so callers may change it freely.
        /// </summary>
        private static List<NodeProperty> CreateDisplayProperties() => new List<NodeProperty>
        {
            new NodeProperty(NAME_SEARCH_FIELD, NAME_SEARCH_FIELD, NodePropertyTypes.String),
            new NodeProperty("Path", "Path", NodePropertyTypes.String),
        };

        /// <summary>
        /// Domain and Folder become containers with children; any other type, Document included,
        /// falls to the default branch and becomes a document node. The id is built from the node
        /// type and path, so two results with the same type and path get the same id.
        /// </summary>
        private static SearchNode ConvertSearchResultToSearchNode(MelriDex.Library.SearchResult search_result,
                                                                  NodeTypes node_type)
        {
            return node_type switch
            {
                NodeTypes.Domain => new SearchNode
                {
                    Id = new NodeKeys(NodeTypes.Domain, search_result.Path).Serialise(),
                    HasChildren = true,
                    IsContainer = true,
                    Name = search_result.Name,
                    Properties = new Dictionary<string, string>
                    {
                        { NAME_SEARCH_FIELD, search_result.Name },
                        { "Path", search_result.Path },
                        { "Type", "Domain" }
                    }
                },
                NodeTypes.Folder => new SearchNode
                {
                    Id = new NodeKeys(NodeTypes.Folder, search_result.Path).Serialise(),
                    HasChildren = true,
                    IsContainer = true,
                    Name = search_result.Name,
                    Properties = new Dictionary<string, string>
                    {
                        { NAME_SEARCH_FIELD, search_result.Name },
                        { "Path", search_result.Path },
                        { "Type", SEARCH_TYPE_FOLDER }
                    }
                },
                _ => new SearchNode
                {
                    Id = new NodeKeys(NodeTypes.Document, search_result.Path).Serialise(),
                    HasChildren = false,
                    IsContainer = false,
                    Name = search_result.Name,
                    Properties = new Dictionary<string, string>
                    {
                        { NAME_SEARCH_FIELD, search_result.Name },
                        { "Path", search_result.Path },
                        { "Type", SEARCH_TYPE_DOCUMENT }
                    },
                }
            };
        }
    }
}
