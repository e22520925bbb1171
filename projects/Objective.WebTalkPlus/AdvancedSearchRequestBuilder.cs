/*
 * Collects search settings through chained setters and turns them into one RequestSearchDetails in
 * BuildAsync, which joins every clause with the "and" conjunction. The setters only store values,
 * and all resolution happens in BuildAsync, which looks up type names and converts metadata query
 * text through the ECM client. Where a setting has two forms, the resolved one wins: type
 * definitions over type names, and an IExpression over query text. Settings never given leave the
 * matching request fields unset. The builder keeps its state after building, so BuildAsync can be
 * called again.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PriraTor.Connectors.ObjectiveWebTalkPlus.MetadataQuery;
using PriraTor.Connectors.ObjectiveWebTalkPlus.MetadataQuery.Models;
using PriraTor.ObjectiveEcmApi;
using PriraTor.ObjectiveEcmApi.Models;
using PriraTor.ObjectiveEcmApi.Models.Requests;
using PriraTor.ObjectiveEcmApi.Models.Responses;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus
{
    internal class AdvancedSearchRequestBuilder
    {
        private readonly ILogger _logger;
        private readonly EcmHttpClient _ecmHttpClient;

        private IList<string> _objectTypeNames;
        private IList<ResponseObjectType> _objectTypeDefinitions;
        private string _contentQuery;
        private string _metadataQueryText;
        private IExpression _metadataQuery;
        /// <summary>
        /// Nullable so that an unset limit can be told apart from any given value, including zero.
        /// </summary>
        private int? _maxResults;
        private IList<string> _expandFields;
        
        public AdvancedSearchRequestBuilder(ILogger logger, EcmHttpClient ecm_http_client)
        {
            _logger = logger;
            _ecmHttpClient = ecm_http_client;
        }

        public AdvancedSearchRequestBuilder SetObjectTypes(params string[] object_type_names)
        {
            // Holds the params array as passed, so an array the caller changes before BuildAsync
            // changes the request.
            _objectTypeNames = object_type_names;
            return this;
        }

        public AdvancedSearchRequestBuilder SetObjectTypes(params ResponseObjectType[] type_definitions)
        {
            _objectTypeDefinitions = type_definitions;
            return this;
        }

        public AdvancedSearchRequestBuilder SetContentQuery(string query)
        {
            _contentQuery = query;
            return this;
        }

        public AdvancedSearchRequestBuilder SetMetadataQuery(string query)
        {
            _metadataQueryText = query;
            return this;
        }

        public AdvancedSearchRequestBuilder SetMetadataQuery(IExpression query)
        {
            _metadataQuery = query;
            return this;
        }

        public AdvancedSearchRequestBuilder SetMaxResults(int limit)
        {
            _maxResults = limit;
            return this;
        }

        public AdvancedSearchRequestBuilder SetExpandFields(params string[] fields)
        {
            _expandFields = fields;
            return this;
        }
        
        public async Task<RequestSearchDetails> BuildAsync()
        {
            RequestSearchDetails search_request = new RequestSearchDetails { Conjunction = "and" };

            // Definitions win even when names were also set; the names are then ignored and no
            // lookup is made.
            if (_objectTypeDefinitions != null)
            {
                search_request.Definitions =
                    _objectTypeDefinitions.Select(x => new ObjectDefinition {Id = x.Id}).ToList();
            }
            else if (_objectTypeNames != null)
            {
                _logger.LogInformation("Resolve type definitions by name = {TypeNames}",
                    string.Join(",", _objectTypeNames));

                search_request.Definitions = new List<ObjectDefinition>();
                // Names are resolved one at a time, one ECM lookup each, and the definitions keep
                // the order of the names.
                foreach (string object_type_name in _objectTypeNames)
                {
                    ResponseObjectType type_definition = await TypeDefinitions
                        .GetTypeDefinitionByName(_ecmHttpClient, object_type_name)
                        .ConfigureAwait(false);

                    search_request.Definitions.Add(new ObjectDefinition {Id = type_definition.Id});
                }
            }

            // A null or empty content query turns content search off rather than sending an empty
            // search.
            if (!string.IsNullOrEmpty(_contentQuery))
            {
                _logger.LogInformation("Setting content query = {ContentQuery}", _contentQuery);

                search_request.Search = _contentQuery;
                search_request.SearchContent = true;
            }
            else
            {
                search_request.SearchContent = false;
            }

            // A prepared expression is used as is; only text goes through QueryParser and then
            // ExpressionConverter, which needs the ECM client.
            if (_metadataQuery != null)
            {
                search_request.Filter = _metadataQuery;
                search_request.SearchMetadata = true;
            }
            else if (!string.IsNullOrEmpty(_metadataQueryText))
            {
                _logger.LogInformation("Setting metadata query = {MetadataQuery}", _metadataQueryText);

                IQueryExpression expression = QueryParser.Parse(_metadataQueryText);
                IExpression metadata_query = await ExpressionConverter.Convert(_ecmHttpClient, expression).ConfigureAwait(false);

                search_request.Filter = metadata_query;
                search_request.SearchMetadata = true;
            }
            else
            {
                search_request.SearchMetadata = false;
            }
            
            // Copied into a new list, so the request does not share the array given to
            // SetExpandFields.
            if (_expandFields != null)
            {
                search_request.Expand = _expandFields.ToList();
            }

            // MaxResults is written only when SetMaxResults was called and is left untouched
            // otherwise.
            if (_maxResults != null)
            {
                _logger.LogInformation("Setting Max Results = {MaxResults}", _maxResults);
                search_request.MaxResults = _maxResults.Value;
            }

            return search_request;
        }
    }
}
