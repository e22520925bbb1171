/*
 * Lookup action that runs an Objective metadata search and turns each hit into a display name and
 * value pair by filling placeholders from the hit's properties and catalogues. SettingDefinitions
 * declares the five settings, and LookupValuesAsync reads them back by the same keys. The request
 * asks only for the name and idObject attributes plus the header and catalogue sections, capped at
 * the configured limit. All hits are fetched in one range, and the server-side result set is then
 * closed in a finally block.
 */
using PriraTor.Connectors.ObjectiveWebTalk.Library;
using PriraTor.Connectors.ObjectiveWebTalk.Library.DataTypes;
using PriraTor.Connectors.ObjectiveWebTalk.WebTalk.Search;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Client.Placeholders;
using PriraTor.Connectors.Sdk.Extensions;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Lookup;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using Microsoft.Extensions.Logging;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.ObjectiveWebTalk.Service.Actions
{
	class LookupObjectProperties : ILookup
	{
		/// <summary>
		/// Setting keys shared by SettingDefinitions and LookupValuesAsync; renaming one breaks
		/// lookups of settings already saved under the old key.
		/// </summary>
		private const string OBJECT_TYPE = "ObjectType";
		private const string METADATA_QUERY = "MetadataQuery";
		private const string DISPLAY_FORMAT = "DisplayFormat";
		private const string VALUE_FORMAT = "ValueFormat";
		private const string SEARCH_RESULT_LIMIT = "SearchResultLimit";

		private readonly Connector _connector;

		public LookupObjectProperties(Connector connector)
		{
			_connector = connector ?? throw new ArgumentNullException(nameof(connector));
		}

		public bool SettingDefinitions(IContext context, ISettings setting_definitions)
		{
			setting_definitions.AddTextSetting(OBJECT_TYPE, "Object Type", "Type of object to search for (e.g. document)", TextBoxValidations.Default, "document");
			// The query text is turned into a request structure later by
			// MetadataQueryParser.Parse, so it must follow that parser's syntax.
			setting_definitions.AddTextSetting(METADATA_QUERY, "Metadata Query", "Specify the search query used to find one or more items (e.g. \"object id\" \"is\" \"A406\")", TextBoxValidations.Default, "");
			setting_definitions.AddTextSetting(DISPLAY_FORMAT, "Display Format", "Specify the format to use for display, including placeholders to be used to retrieve the query lookup value. eg: {TITLE}", TextBoxValidations.Default, "");
			setting_definitions.AddTextSetting(VALUE_FORMAT, "Value Format", "Specify the format to use as value, including placeholders to be used to retrieve the query lookup value. eg: {TITLE}", TextBoxValidations.Default, "");
			setting_definitions.AddTextSetting(SEARCH_RESULT_LIMIT, "Search Result Limit", "Limit for the number of results the search query can find", TextBoxValidations.NumericOnly, "200");

			return true;
		}

		public async Task<LookupValuesResult> LookupValuesAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings lookup_settings, CancellationToken cancellation_token)
		{
			try
			{
				ObjectiveSession objectiveSession;
				string session_failure_reason;

				if (!_connector.GetOrCreateSession(context, connection_settings, out objectiveSession, out session_failure_reason))
				{
					context.Logger.LogWarning("Get or create session failed");
					return new LookupValuesResult(StatusCodes.AuthorisationFailed, $"Get or create session failed - {session_failure_reason}");
				}

				var objectiveClient = new ObjectiveClient(objectiveSession, context.Logger);

				var objectType = lookup_settings[OBJECT_TYPE].Value;
				var metadataQuery = lookup_settings[METADATA_QUERY].Value;
				var displayFormat = lookup_settings[DISPLAY_FORMAT].Value;
				var valueFormat = lookup_settings[VALUE_FORMAT].Value;
				var searchResultLimit = lookup_settings[SEARCH_RESULT_LIMIT].ValueAsInt32();
				var searchResultAttributes = new string[] { "name", "idObject" };

				var searchRequest = new searchRequest();
				searchRequest.searchInput = new searchRequestSearchInput();
				var searchInfo = new searchRequestSearchInputSearchInfo();
				searchInfo.objectTypes = new[] { objectType };
				searchInfo.attributes = string.Join(",", searchResultAttributes);

				searchInfo.sections = string.Join(",", new[] { ObjectSections.Headers.Value, ObjectSections.Catalogues.Value });
				// numResultsSpecified must be true alongside numResults, or the limit is not
				// treated as set in the request.
				searchInfo.numResults = searchResultLimit;
				searchInfo.numResultsSpecified = true;
				searchRequest.searchInput.searchInfo = searchInfo;
				context.Logger.LogInformation($"Parsing metadata query = {metadataQuery}");
				searchInfo.metadataQuery = MetadataQueryParser.Parse(metadataQuery);

				var searchResult = await objectiveClient.SearchObjectsAsync(searchRequest).ConfigureAwait(false);

				// Zero results count as success with an empty list, and no result set is fetched
				// or closed in that case.
				if (searchResult.numberOfResults <= 0)
				{
					context.Logger.LogInformation("No results found");
					return new LookupValuesResult(StatusCodes.Success, Array.Empty<LookupValue>());
				}

				var searchResultFetcher = new SearchResultFetcher(objectiveClient, searchResult.resultId);

				try
				{
					// The range runs from index 0 to numberOfResults - 1, so 3 results gives
					// ItemRange(0, 2) and every hit comes back in a single page.
					var searchResultPage = await searchResultFetcher.GetRangeAsync(new ItemRange(0, searchResult.numberOfResults - 1), false).ConfigureAwait(false);
					var lookupValues = new System.Collections.Generic.List<LookupValue>();

					foreach (var objectInfo in searchResultPage.Items)
					{
						// The property handler and the catalogue handler are built fresh for each
						// hit. Catalogues may be null, and in that case null is passed on instead
						// of an array.
						IPlaceholderHandler[] placeholderHandlers = {
							new ObjectPropertyPlaceholderHandler(objectInfo),
							new CatalogueFieldPlaceholderHandler(context.Logger, objectInfo.Id, objectInfo.Catalogues?.ToArray())
						};

						var placeholderReplacer = new ObjectPropertyPlaceholderReplacer(context.Logger, placeholderHandlers);

						// The same replacer fills both formats, so Name and Value draw on the same
						// hit's data.
						lookupValues.Add(new LookupValue()
						{
							Name = placeholderReplacer.Replace(displayFormat),
							Value = placeholderReplacer.Replace(valueFormat)
						});
					}

					return new LookupValuesResult(StatusCodes.Success, lookupValues);
				}
				finally
				{
					// The result set is closed with an empty range even when building the values
					// throws. An exception from this close also reaches the outer catch.
					await searchResultFetcher.GetRangeAsync(new ItemRange(0, 0), close_result_set: true).ConfigureAwait(continueOnCapturedContext: true);
				}
			}
			catch (Exception e)
			{
				// Failures from the session, the parser, the search or the close all end here,
				// logged with full detail and returned with only the message.
				context.Logger.LogWarning(e, e.ToString());
				return new LookupValuesResult(StatusCodes.FailedToDownloadDocument, e.Message);
			}
		}
	}
}
