/*
 * Provides a search action that finds objects under a parent object and returns them as nodes.
 * SettingDefinitions registers the per-search settings, and SearchNodesAsync later reads the
 * parent id and maximum-result values back by the same keys. GetSearchTypesAsync offers one
 * "Object" search type whose fields depend on which FieldN_Key settings are filled in.
 * SearchNodesAsync gets a session through the shared connector, settles on a parent id, runs the
 * query through an ObjectiveClient and turns each hit into a node carrying title and objectId
 * properties. Session failures and exceptions come back as result status codes rather than being
 * thrown.
 */
using PriraTor.Connectors.ObjectiveWebTalk.Library;
using PriraTor.Connectors.ObjectiveWebTalk.Library.DataTypes;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Search;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.ObjectiveWebTalk.Service.Actions
{
    [ActionDescriptor("Object", "Search for Objects", Description = "Search for objects.")]
    internal class ObjectSearchProvider : ISearch
    {
        /// <summary>
        /// Supplies the session for each search; the constructor rejects null, so it is always set.
        /// </summary>
        private readonly Connector _connector;
        /// <summary>
        /// Last-resort parent id, used when neither the caller nor the ParentId setting gives one.
        /// </summary>
        private const string GLOBAL_FOLDER_ID = "fA0";
        /// <summary>
        /// These keys link SettingDefinitions to the indexer lookups below, so a rename must be
        /// made in both places.
        /// </summary>
        private const string PARENT_ID = "ParentId";
        private const string OBJECT_TYPES = "ObjectTypes";
        private const string MAX_RESULTS = "MaxResults";

        public ObjectSearchProvider(Connector connector)
        {
            _connector = connector ?? throw new ArgumentNullException(nameof(connector));
        }

        public bool SettingDefinitions(IContext context, ISettings search_settings)
        {
            search_settings.AddTextSetting(PARENT_ID, "Parent Id", "Enter the id of the file or folder to search within");
            search_settings.AddTextSetting(OBJECT_TYPES, "Object Types", "List of object types to search for (i.e. document,folder,file,eobject)", defaultValue: "document,folder,file");
            // The Numeric validation and "200" default matter because SearchNodesAsync converts
            // this value with Convert.ToInt32.
            search_settings.AddTextSetting(MAX_RESULTS, "Max Results", "Specify the maximum number of results that search can return", TextBoxValidations.Numeric, "200");
            return true;
        }

        public Task<GetSearchTypesResult> GetSearchTypesAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings search_settings, CancellationToken cancellation_token)
        {
            var values = new List<SearchField>() {
                new SearchField("Name", "Name")
            };

            // Checks Field1_Key through Field5_Key; for example, if only Field2_Key and Field4_Key
            // hold non-blank values, the fields are Name, Attribute2 and Attribute4, while missing
            // or whitespace-only keys are skipped.
            for(var i = 1; i <= 5; i++){
                var key = "Field" + i + "_Key";
                var is_visible = search_settings.ContainsKey(key) && !string.IsNullOrWhiteSpace(search_settings[key].Value);
                if(is_visible){
                    values.Add(new SearchField("Attribute" + i, "Attribute" + i) );
                }
            }

            // The work is synchronous, so the finished result is wrapped with Task.FromResult.
            return Task.FromResult(new GetSearchTypesResult(StatusCodes.Success, new SearchTypeList
            {
                new SearchType("Object", "Object Search", values)
            }));
        }

        public async Task<SearchNodesResult> SearchNodesAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings search_settings, SearchQuery search_query, string parent_id, CancellationToken cancellation_token)
        {
            try
            {
                ObjectiveSession session;
                // A session that cannot be obtained is reported as Failure with the connector's
                // message, not thrown.
                if (!_connector.GetOrCreateSession(context, connection_settings, out session, out string error_message))
                {
                    context.LogDebugMessage(LogLevel.Info, "Get or create session failed");
                    return new SearchNodesResult(StatusCodes.Failure, "Get or create session failed - " + error_message);
                }

                parent_id = GetNodeIdIfBlank(context, search_settings, parent_id);
                // A value that cannot be parsed throws here, and the catch below turns it into an
                // Error result.
                int max_results = Convert.ToInt32(search_settings[MAX_RESULTS].Value);
                var client = new ObjectiveClient(session, context.Logger);

                var items = await client.SearchObjectsAsync(parent_id, search_query, max_results).ConfigureAwait(false);

                // These property definitions are returned even when nothing is found, and their
                // keys match the "title" and "objectId" entries filled in for each node.
                var properties = new List<NodeProperty> { new NodeProperty("title", "Title", NodePropertyTypes.String), new NodeProperty("objectId", "Object Id", NodePropertyTypes.String) };
                var items_found = new SearchNodeList();                
                // A null result is treated as an empty successful search, not as an error.
                if (items != null)
                {

                    context.LogDebugMessage(LogLevel.Debug, string.Format("Number of results = {0}", items.Count()));

                    foreach (var result in items)
                    {   
                        var has_children = result.ChildCount > 0;
                        // Top-level results have no Parent, so null parent id and name are passed
                        // through the null-conditional accesses.
                        var child_item = items_found.Add(result.Id, result.Name, result.IsContainer, has_children, result.Parent?.Id, result.Parent?.Name);
                        child_item.Properties = new Dictionary<string, string>();
                        child_item.Properties.Add("title", result.Name);
                        child_item.Properties.Add("objectId", result.Id);
                    }
                } 
                else 
                {
                    context.LogDebugMessage(LogLevel.Debug, "No results found");
                }
                return new SearchNodesResult(StatusCodes.Success, properties, items_found);
            }
            catch (Exception ex)
            {
                // Any exception, including one from the max-results conversion or the client call,
                // is logged and returned as Error with its message.
                context.LogException(LogLevel.Info, ex, true);
                return new SearchNodesResult(StatusCodes.Error, ex.Message);
            }
        }


        /// <summary>
        /// Resolves the search root in order: a non-empty id from the caller wins, then the
        /// ParentId setting, then GLOBAL_FOLDER_ID. For example, an empty node_id with a blank
        /// ParentId setting yields GLOBAL_FOLDER_ID.
        /// </summary>
        private static string GetNodeIdIfBlank(IContext context, ISettings search_settings, string node_id)
        {
            if (string.IsNullOrEmpty(node_id))
            {
                // The indexer is used without a ContainsKey check, so this relies on
                // SettingDefinitions having registered ParentId.
                if (!string.IsNullOrEmpty(search_settings[PARENT_ID].Value))
                {
                    context.LogDebugMessage(LogLevel.Debug, "Using search Parent Id as parent id");
                    node_id = search_settings[PARENT_ID].Value;
                }
                else
                {
                    context.LogDebugMessage(LogLevel.Debug, "Using global folder as parent id");
                    node_id = GLOBAL_FOLDER_ID;
                }
            }

            return node_id;
        }
    }
}
