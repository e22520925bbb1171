/*
 * Presents content-manager records as a browsable tree for the connector SDK. GetChildrenAsync and
 * GetNodeAsync both fall back to the ParentRecord browse setting when no node id is supplied,
 * parse the id as a long record URI, and then ask a TrimClientHelper built from the connection
 * settings for either the record's children or the record itself. Each returned Record becomes a
 * BrowseNode through one shared mapper. No state is kept between calls beyond the connector
 * reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.QuabeVex.ContentManager.Library;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Browse;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using IXVEVO.GARROLOR.ServiceModel;

namespace PriraTor.Connectors.QuabeVex.ContentManager.Service.Actions
{
    /// <summary>
    /// Registers the provider with the SDK under the action id BrowseRecords and its display name.
    /// </summary>
    [ActionDescriptor("BrowseRecords", "Browse for Record", Description = "Browse for a record.")]
    internal class RecordBrowseProvider : IBrowse
    {
        private const string PARENT_RECORD = "ParentRecord";
        private readonly Connector _connector;

        public RecordBrowseProvider(Connector connector)
        {
            // A null connector fails at construction rather than on first use.
            _connector = connector ?? throw new ArgumentNullException(nameof(connector));
        }

        public bool SettingDefinitions(IContext context, ISettings browse_settings)
        {
            // The setting has no validation and defaults to blank, so its value is only checked
            // when GetRootNodeIdIfBlank passes it on to long.TryParse.
            browse_settings.AddTextSetting(PARENT_RECORD, "Parent Record", "The parent record to browse the contents of, otherwise leave blank for favourites", TextBoxValidations.None, "");
            return true;
        }

        public async Task<GetChildrenResult> GetChildrenAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings browse_settings, string node_id, CancellationToken cancellation_token)
        {
            // Check if they are browsing the favourites
            node_id = GetRootNodeIdIfBlank(context, browse_settings, node_id);
            // A new helper is built on each call from the connection settings, so nothing is
            // shared between requests.
            TrimClientHelper client_helper = new TrimClientHelper(context, connection_settings);
            // The id is parsed as a long; an empty parent setting or a non-numeric id returns a
            // failure status.
            if (!long.TryParse(node_id, out long record_uri))
            {
                return new GetChildrenResult(StatusCodes.Error, "GetChildrenAsync: '" + node_id + "' is not a record id");
            }
            var records = await client_helper.GetChildren(record_uri);

            CreateDisplayProperties();
            // Nodes keep the order in which the helper returned the records.
            var browse_nodes = records.Results.Select(CreateBrowseNodeFromRecordInfo).ToList();
            return new GetChildrenResult(StatusCodes.Success, browse_nodes);
        }

        public async Task<GetNodeResult> GetNodeAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings browse_settings, string node_id, CancellationToken cancellation_token)
        {
            // Check if they are browsing the favourites
            node_id = GetRootNodeIdIfBlank(context, browse_settings, node_id);

            TrimClientHelper client_helper = new TrimClientHelper(context, connection_settings);
            // The same parse rule as GetChildrenAsync applies, with the message naming this
            // method.
            if (!long.TryParse(node_id, out long record_uri))
            {
                return new GetNodeResult(StatusCodes.Error, "GetNodeAsync: '" + node_id + "' is not a record id");
            }
            var record_response = await client_helper.GetRecord(record_uri);

            // First() throws InvalidOperationException when the response has no results, and this
            // method does not catch it.
            var browse_node = CreateBrowseNodeFromRecordInfo(record_response.Results.First());

            return new GetNodeResult(StatusCodes.Success, browse_node);
        }

        /// <summary>
        /// Only null or empty ids are replaced, so a whitespace id is passed through and then fails
        /// to parse. For example, node_id "" with ParentRecord "1234" returns "1234".
        /// </summary>
        private static string GetRootNodeIdIfBlank(IContext context, ISettings browse_settings, string node_id)
        {
            // Check if the selected node is blank, use the root node id if it is
            if (string.IsNullOrEmpty(node_id))
            {
                node_id = browse_settings[PARENT_RECORD].Value;
            }
            return node_id;
        }

        /// <summary>
        /// The property ids Title and RecordNumber match the keys that
        /// CreateBrowseNodeFromRecordInfo adds to each node.
        /// </summary>
        private static List<NodeProperty> CreateDisplayProperties()
        {
            return new List<NodeProperty>
                {
                    new NodeProperty("Title", "Title", NodePropertyTypes.Editable),
new NodeProperty("RecordNumber", "Record Number", NodePropertyTypes.Editable)
                };
        }

        private static BrowseNode CreateBrowseNodeFromRecordInfo(Record record)
        {
            // The node id holds the record URI and the RecordNumber property holds the record number. GetNodeAsync
            // and GetChildrenAsync parse incoming ids as longs, so whatever id comes back must
            // parse that way.
            var test = new BrowseNode
            {
                Id = record.Uri.ToString(),
                Name = record.Title,
                CanSelect = true,
                IsContainer = record.IsContainer,
                Properties = new Dictionary<string, string>()
            };
            // Each node gets its own new dictionary, so the two Add calls cannot hit the
            // duplicate-key exception.
            test.Properties.Add("Title", record.Title);
            test.Properties.Add("RecordNumber", record.Number);
            return test;
        }
    }
}
