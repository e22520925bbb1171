/*
 * Exposes records of a content-management service as a browsable tree. Each browse or node request
 * opens a service client from the shared connector, resolves the node id, fetches records and maps
 * each one to a BrowseNode keyed by record number. A blank node id falls back to the ParentRecord
 * browse setting that SettingDefinitions registers. Failures are logged and returned as Error
 * results instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.QuabeVex.ContentManager.Library;
using IXVEVO.GARROLOR;
using IXVEVO.GARROLOR.ServiceModel;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Browse;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using Microsoft.Extensions.Logging;
using static PriraTor.Connectors.Sdk.Service.Actions.IBrowse;

namespace PriraTor.Connectors.QuabeVex.ContentManager.Service.Actions
{
    internal class RecordBrowseProvider : IBrowse
    {
        /// <summary>
        /// Key under which SettingDefinitions registers the parent record and GetRootNodeIdIfBlank
        /// reads it back, so both must use this same string.
        /// </summary>
        private const string PARENT_RECORD = "ParentRecord";

        private readonly Connector _connector;

        /// <summary>
        /// Constructor..
        /// </summary>
        /// <param name="connector">The connector instance.</param>
        public RecordBrowseProvider(Connector connector)
        {
            _connector = connector ?? throw new ArgumentNullException("connector");
        }

        /// <inheritdoc/>
        public bool SettingDefinitions(IContext context, ISettings browse_settings)
        {
            browse_settings.AddTextSetting(PARENT_RECORD, "Parent Record", "The parent record to browse the contents of, otherwise leave blank for favourites");
            
            return true;
        }

        /// <inheritdoc/>
        public async Task<GetChildrenResult> GetChildrenAsync(
            IContext context,
            ISettings connection_settings,
            ClientAuthorisation client_authorisation,
            ISettings browse_settings,
            string node_id,
            CancellationToken cancellation_token)
        {
            try
            {
                // A new client is created for each call and disposed when the using block ends, so
                // nothing is held between calls.
                using (var client = _connector.CreateServiceClient(context, connection_settings))
                {
                    //Get the root node if it is blank..
                    node_id = GetRootNodeIdIfBlank(context, browse_settings, node_id);
                    
                    context.Logger.LogInformation("Getting child items of record: "+ node_id);
                    // Fetches the children of the resolved record number; when both the node id
                    // and the ParentRecord setting are blank, that blank value is sent as is.
                    var trim_contents = await client.GetRecordContentsAsync(node_id);

                    var display_properties = CreateDisplayProperties();
                    
                    // The query is lazy, so CreateBrowseNodeFromRecordInfo may run only when the
                    // result is enumerated rather than here.
                    var browse_nodes = from item in trim_contents.Results
                                       select CreateBrowseNodeFromRecordInfo(item);

                    return new GetChildrenResult(StatusCodes.Success, browse_nodes, display_properties);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one from creating the client, is logged with its full
                // text and reported as an Error result whose message is prefixed with the method
                // name.
                context.Logger.LogWarning(ex, ex.ToString());
                return new GetChildrenResult(StatusCodes.Error, "GetChildrenAsync Ex: " + ex.Message);
            }
        }
        
        /// <inheritdoc/>
        public async Task<GetNodeResult> GetNodeAsync(
            IContext context,
            ISettings connection_settings,
            ClientAuthorisation client_authorisation,
            ISettings browse_settings,
            string node_id,
            CancellationToken cancellation_token)
        {
            try
            {
                using (var client = _connector.CreateServiceClient(context, connection_settings))
                {
                    node_id = GetRootNodeIdIfBlank(context, browse_settings, node_id);

                    context.Logger.LogInformation("Getting record: '{RecordNumber}'", node_id);
                    var trim_response = await client.GetSingleRecordAsync(node_id);

                    // Only the first result is used; an empty result set makes this index throw,
                    // and the catch below turns that into an Error result.
                    var browse_node = CreateBrowseNodeFromRecordInfo(trim_response.Results[0]);

                    return new GetNodeResult(StatusCodes.Success, browse_node);
                }
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                return new GetNodeResult(StatusCodes.Error, "GetNodeAsync Ex: " + ex.Message);
            }
        }

        /// <summary>
        /// Returns node_id unchanged unless it is null or empty, in which case the ParentRecord
        /// setting value is used; for example "" with ParentRecord set to "REC/1" becomes "REC/1".
        /// </summary>
        private static string GetRootNodeIdIfBlank(IContext context, ISettings browse_settings, string node_id)
        {
            if (String.IsNullOrEmpty(node_id))
            {
                node_id = browse_settings[PARENT_RECORD].Value;
            }

            return node_id;
        }

        /// <summary>
        /// Column definitions for the browse view; their ids "Title" and "RecordNumber" must match
        /// the keys CreateBrowseNodeFromRecordInfo puts into each node's Properties.
        /// </summary>
        private static List<NodeProperty> CreateDisplayProperties()
        {
            return new List<NodeProperty>
            {
                new NodeProperty("Title", "Title", NodePropertyTypes.String),
                new NodeProperty("RecordNumber", "Record Number", NodePropertyTypes.String)
            };
        }
        
        /// <summary>
        /// The node Id is the record number, so this Id is what later comes back as node_id in
        /// GetChildrenAsync and GetNodeAsync. Every node is selectable, containers included.
        /// </summary>
        private static BrowseNode CreateBrowseNodeFromRecordInfo(Record record)
        {
            var browse_node = new BrowseNode();
            
            browse_node.Id = record.Number;
            browse_node.Name = record.Title;
            browse_node.CanSelect = true;
            browse_node.IsContainer = record.IsContainer;

            browse_node.Properties = new Dictionary<string, string>();
            browse_node.Properties.Add("Title", record.Title);
            browse_node.Properties.Add("RecordNumber", record.Number);

            return browse_node;
        }
    }
}
