/*
 * Implements a search provider that lets a user pick one of three search types (documents, folders
 * or workspaces) in settings, advertises only that type with its filterable fields, and runs the
 * search against a database reached through a pooled connection. SettingDefinitions registers the
 * SEARCH_TYPE and MAX_RESULTS settings, which GetSearchTypesAsync and SearchNodesAsync later read
 * back by the same keys. SearchNodesAsync opens a connection, resolves the database, turns each
 * query filter into a profile search filter with wildcard patterns, runs the matching search and
 * maps each hit to a SearchNode, sorted by description or name. Folder and workspace nodes are
 * built by the CreateNode overloads, which read custom properties through
 * GetFolderProfileAttributeValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Extensions;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Search;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using PriraTor.Connectors.WorkSite.Library;
using IManage;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.WorkSite.Service.Actions
{
	internal class DocumentAndFolderSearchProvider : ISearch
	{
		/// <summary>
		/// Supplies a fresh pooled connection on every SearchNodesAsync call; the provider keeps no
		/// other state between calls.
		/// </summary>
		private readonly Connector _connector;

		public DocumentAndFolderSearchProvider(Connector connector)
		{
			_connector = connector;
		}

		/// <summary>
		/// Setting keys written in SettingDefinitions and read back in GetSearchTypesAsync and
		/// SearchNodesAsync, so all three places must use the same strings.
		/// </summary>
		private const string SEARCH_TYPE = "SearchType";
		private const string MAX_RESULTS = "MaxResults";

		/// <summary>
		/// These ids serve both as the values of the Search Type list setting and as the TypeId
		/// values matched in SearchNodesAsync, so a change here must stay consistent in both
		/// places.
		/// </summary>
		private const string FOLDERS_SEARCH_TYPE = "Folders";
		private const string DOCUMENTS_SEARCH_TYPE = "Documents";
		private const string WORKSPACES_SEARCH_TYPE = "Workspaces";

		/// <summary>
		/// Order of the choices shown in the Search Type list setting.
		/// </summary>
		private readonly string[] SEARCH_TYPES =
		{
			DOCUMENTS_SEARCH_TYPE,
			FOLDERS_SEARCH_TYPE,
			WORKSPACES_SEARCH_TYPE
		};

		public bool SettingDefinitions(IContext context, ISettings search_settings)
		{
			// Defaults to Folders when the user makes no choice.
			search_settings.AddListSetting(SEARCH_TYPE, "Search Type", "Select the type of search to perform",
				FOLDERS_SEARCH_TYPE,
				SEARCH_TYPES);
			// Defaults to the text "200" and accepts digits only; SearchNodesAsync also falls back
			// to 200 when reading it.
			search_settings.AddTextSetting(MAX_RESULTS, "Max Results",
				"Specify the maximum number of results that search can return", TextBoxValidations.NumericOnly, "200");

			return true;
		}

		/// <summary>
		/// Builds all three search types and then keeps only the one whose TypeId equals the
		/// configured Search Type, so the result holds one type, or none if the setting matches no
		/// id.
		/// </summary>
		public async Task<GetSearchTypesResult> GetSearchTypesAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation,
			ISettings search_settings, CancellationToken cancellation_token)
		{
			var search_types = new List<SearchType>
			{
				new SearchType(DOCUMENTS_SEARCH_TYPE, "Search Documents",
					"Search Documents by any combination of Profile specified criteria", new[]
					{
						new SearchFieldInfo("Description", "Description", true),
						new SearchFieldInfo("CustomProperty1", "Custom Property 1", true),
						new SearchFieldInfo("CustomProperty2", "Custom Property 2", true),
						new SearchFieldInfo("DocNumber", "Document Number", true)
					}),
				new SearchType(FOLDERS_SEARCH_TYPE, "Search Folders",
					"Search Folders based on Profile specified criteria", new[]
					{
						new SearchFieldInfo("Name", "Name", true),
						new SearchFieldInfo("Description", "Description", true),
						new SearchFieldInfo("CustomProperty1", "Custom Property 1", true),
						new SearchFieldInfo("CustomProperty2", "Custom Property 2", true)
					}),
				new SearchType(WORKSPACES_SEARCH_TYPE, "Search Workspaces",
					"Search Workspaces based on Profile specified criteria", new[]
					{
						new SearchFieldInfo("Name", "Name", true),
						new SearchFieldInfo("Description", "Description", true),
						new SearchFieldInfo("CustomProperty1", "Custom Property 1", true),
						new SearchFieldInfo("CustomProperty2", "Custom Property 2", true)
					})
			};

			return new GetSearchTypesResult(StatusCodes.Success,
							  // search types filtered by search settings
							  search_types.Where(x => x.TypeId == search_settings[SEARCH_TYPE].ValueAsString()));
		}

		public async Task<SearchNodesResult> SearchNodesAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation,
			ISettings search_settings, SearchQuery search_query, string parent_id, CancellationToken cancellation_token)
		{
			try
			{
				// When no connection is created, the connector's status and error are returned
				// unchanged.
				StatusCodes status_code = _connector.CreateConnection(context, connection_settings,
					out IPooledConnection pooled_connection, out string error);
				if (status_code != StatusCodes.Success)
				{
					return new SearchNodesResult(status_code, error);
				}

				// Disposes the pooled connection when the method exits, including every early
				// return and any exception caught below.
				using var pooled_connection_ = pooled_connection;

				// Uses the database name from the connection's own parameters; a failed lookup is
				// reported as InternalError with the lookup's error text.
				if (!pooled_connection.Instance.GetDatabaseByName(pooled_connection.Parameters.Database, out IManDatabase database, out error))
				{
					return new SearchNodesResult(StatusCodes.InternalError, error);
				}

				// 200 is the fallback passed in, matching the setting's default text.
				var max_results = search_settings[MAX_RESULTS].ValueAsInt32(200);

				// Dispatches on the TypeId carried by the query, not on the Search Type setting;
				// unknown ids reach the default case.
				switch (search_query.TypeId)
				{
					case DOCUMENTS_SEARCH_TYPE:
						{
							List<ProfileSearchFilter> search_filters = new List<ProfileSearchFilter>();

							foreach (var filter in search_query.Filters)
							{
								// Description is the fallback, so a FieldId that matches no case
								// below still searches on Description.
								var field = ProfileSearchFields.Description;
								var value = filter.Value;

								switch (filter.FieldId)
								{
									case "Description": field = ProfileSearchFields.Description; break;
									case "CustomProperty1": field = ProfileSearchFields.CustomProperty1; break;
									case "CustomProperty2": field = ProfileSearchFields.CustomProperty2; break;
									case "DocNumber": field = ProfileSearchFields.DocumentNumber; break;
								}

								// Wraps the value in wildcards by operator: Contains "abc" becomes
								// "*abc*", StartsWith gives "abc*", EndsWith gives "*abc"; any
								// other operator leaves the value as typed.
								switch (filter.Operator)
								{
									case FilterOperators.Contains: value = string.Concat("*", value, "*"); break;
									case FilterOperators.StartsWith: value = string.Concat(value, "*"); break;
									case FilterOperators.EndsWith: value = string.Concat("*", value); break;
								}

								search_filters.Add(new ProfileSearchFilter(field, value));
							}

							IEnumerable<IManDocument> documents;

							// Returns InternalError with the message prefixed by "Search documents
							// failed: " when the search call reports failure.
							if (!pooled_connection.Instance.SearchDocuments(database, search_filters, null, false,
								max_results, out documents, out error))
							{
								return new SearchNodesResult(StatusCodes.InternalError, string.Concat("Search documents failed: ", error));
							}

							// Column ids here match the keys of each node's Properties dictionary;
							// the document number is the only numeric column.
							var properties = new List<NodeProperty>();
							properties.Add(new NodeProperty("Description", "Description", NodePropertyTypes.Text));
							properties.Add(new NodeProperty("CustomProperty1", "Custom Property 1", NodePropertyTypes.Text));
							properties.Add(new NodeProperty("CustomProperty2", "Custom Property 2", NodePropertyTypes.Text));
							properties.Add(new NodeProperty("DocNumber", "Document Number", NodePropertyTypes.Numeric));

							return new SearchNodesResult(StatusCodes.Success, properties,
								(documents ?? Enumerable.Empty<IManDocument>()).OrderBy(document => document.Description)
								.Select(document => new SearchNode()
								{
									Id = document.ObjectID,
									IsContainer = false,
									Name = document.Description,
									HasChildren = false,
									Properties = new Dictionary<string, string>()
									{
										{"Description", document.Description},
										{"CustomProperty1", Convert.ToString(document.GetAttributeValueByID(imProfileAttributeID.imPAttrCustom1))},
										{"CustomProperty2", Convert.ToString(document.GetAttributeValueByID(imProfileAttributeID.imPAttrCustom2))},
										{"DocNumber", document.Number.ToString()}
									}
								})
							);
						}

					// Uses the same filter mapping as documents but also accepts Name and ObjectId
					// field ids; unmatched ids still fall back to Description.
					case FOLDERS_SEARCH_TYPE:
						{
							List<ProfileSearchFilter> search_filters = new List<ProfileSearchFilter>();

							foreach (var filter in search_query.Filters)
							{
								var field = ProfileSearchFields.Description;
								var value = filter.Value;

								switch (filter.FieldId)
								{
									case "Name": field = ProfileSearchFields.Name; break;
									case "Description": field = ProfileSearchFields.Description; break;
									case "CustomProperty1": field = ProfileSearchFields.CustomProperty1; break;
									case "CustomProperty2": field = ProfileSearchFields.CustomProperty2; break;
									case "ObjectId": field = ProfileSearchFields.ObjectId; break;
								}

								switch (filter.Operator)
								{
									case FilterOperators.Contains: value = string.Concat("*", value, "*"); break;
									case FilterOperators.StartsWith: value = string.Concat(value, "*"); break;
									case FilterOperators.EndsWith: value = string.Concat("*", value); break;
								}

								search_filters.Add(new ProfileSearchFilter(field, value));
							}

							IEnumerable<IManFolder> folders;

							// Returns InternalError with "Search folders failed: " plus the error
							// text when the search call reports failure.
							if (!pooled_connection.Instance.SearchFolders(database, search_filters, null,
								max_results, out folders, out error))
							{
								return new SearchNodesResult(StatusCodes.InternalError, string.Concat("Search folders failed: ", error));
							}

							var properties = new List<NodeProperty>();
							properties.Add(new NodeProperty("Name", "Name", NodePropertyTypes.Text));
							properties.Add(new NodeProperty("Description", "Description", NodePropertyTypes.Text));
							properties.Add(new NodeProperty("CustomProperty1", "Custom Property 1", NodePropertyTypes.Text));
							properties.Add(new NodeProperty("CustomProperty2", "Custom Property 2", NodePropertyTypes.Text));

							return new SearchNodesResult(StatusCodes.Success, properties,
								(folders ?? Enumerable.Empty<IManFolder>()).OrderBy(folder => folder.Name).Select(folder => CreateNode(folder)));
						}

					// Maps filters exactly as the folders case does.
					case WORKSPACES_SEARCH_TYPE:
						{
							List<ProfileSearchFilter> search_filters = new List<ProfileSearchFilter>();

							foreach (var filter in search_query.Filters)
							{
								var field = ProfileSearchFields.Description;
								var value = filter.Value;

								switch (filter.FieldId)
								{
									case "Name": field = ProfileSearchFields.Name; break;
									case "Description": field = ProfileSearchFields.Description; break;
									case "CustomProperty1": field = ProfileSearchFields.CustomProperty1; break;
									case "CustomProperty2": field = ProfileSearchFields.CustomProperty2; break;
									case "ObjectId": field = ProfileSearchFields.ObjectId; break;
								}

								switch (filter.Operator)
								{
									case FilterOperators.Contains: value = string.Concat("*", value, "*"); break;
									case FilterOperators.StartsWith: value = string.Concat(value, "*"); break;
									case FilterOperators.EndsWith: value = string.Concat("*", value); break;
								}

								search_filters.Add(new ProfileSearchFilter(field, value));
							}
							IEnumerable<IManWorkspace> workspaces;
							// Unlike the other two searches, this call takes only the database,
							// filters and limit.
							if (!pooled_connection.Instance.SearchWorkspaces(database, search_filters, max_results, out workspaces, out error))
							{
								return new SearchNodesResult(StatusCodes.InternalError, string.Concat("Search workspaces failed: ", error));
							}

							var properties = new List<NodeProperty>();
							properties.Add(new NodeProperty("Name", "Name", NodePropertyTypes.Text));
							properties.Add(new NodeProperty("Description", "Description", NodePropertyTypes.Text));
							properties.Add(new NodeProperty("CustomProperty1", "Custom Property 1", NodePropertyTypes.Text));
							properties.Add(new NodeProperty("CustomProperty2", "Custom Property 2", NodePropertyTypes.Text));

							return new SearchNodesResult(StatusCodes.Success, properties,
								(workspaces ?? Enumerable.Empty<IManWorkspace>()).OrderBy(workspace => workspace.Name).Select(workspace => CreateNode(workspace))
							);
						}

					default:
						// Echoes the unknown TypeId in the error, for example "Invalid search type
						// 'Files'".
						return new SearchNodesResult(StatusCodes.InternalError, string.Concat("Invalid search type '", search_query.TypeId, "'"));
				}
			}
			catch (System.Exception ex)
			{
				// Logs the full exception text as a warning but returns only the exception message
				// to the caller.
				context.Logger.LogWarning(ex, ex.ToString());
				return new SearchNodesResult(StatusCodes.InternalError, ex.Message);
			}
		}

		/// <summary>
		/// Retrieves a profile attribute value of a folder from its additional properties.
		/// </summary>
		/// <param name="folder">iManage folder COM object.</param>
		/// <param name="attribute_id">Profile Attribute Id to retrieve</param>
		/// <returns>The attribute value, or an empty string if the folder does not hold it.</returns>
		public string GetFolderProfileAttributeValue(IManFolder folder, imProfileAttributeID attribute_id)
		{
			// Builds the additional-property name from the fixed prefix and the attribute's
			// integer value; an id whose integer value is 5 gives "iMan___5".
			string attributeName = string.Format("iMan___{0}", (int)attribute_id);
			foreach (IManAdditionalProperty item in folder.AdditionalProperties)
			{
				// The comparison ignores case under the current culture, and the first matching
				// property wins.
				if (string.Equals(item.Name, attributeName, System.StringComparison.CurrentCultureIgnoreCase))
				{
					return item.Value;
				}
			}

			// An empty string, not null, stands for a missing attribute, so node property values
			// stay non-null.
			return "";
		}

		/// <summary>
		/// Marks folders as containers yet reports no children, so search results are not expanded.
		/// </summary>
		private SearchNode CreateNode(IManFolder folder)
		{
			return new SearchNode()
			{
				Id = folder.ObjectID,
				IsContainer = true,
				Name = folder.Name,
				HasChildren = false,
				Properties = new Dictionary<string, string>()
				{
					{"Name", folder.Name},
					{"Description", folder.Description },
					{"CustomProperty1", GetFolderProfileAttributeValue(folder, imProfileAttributeID.imPAttrCustom1)},
					{"CustomProperty2", GetFolderProfileAttributeValue(folder, imProfileAttributeID.imPAttrCustom2)}
				}
			};
		}

		/// <summary>
		/// Passes the workspace to the folder attribute reader, so this overload depends on a
		/// workspace being usable as an IManFolder.
		/// </summary>
		private SearchNode CreateNode(IManWorkspace workspace)
		{
			return new SearchNode()
			{
				Id = workspace.ObjectID,
				IsContainer = true,
				Name = workspace.Name,
				HasChildren = false,
				Properties = new Dictionary<string, string>()
				{
					{"Name", workspace.Name },
					{"Description", workspace.Description },
					{"CustomProperty1", GetFolderProfileAttributeValue(workspace, imProfileAttributeID.imPAttrCustom1)},
					{"CustomProperty2", GetFolderProfileAttributeValue(workspace, imProfileAttributeID.imPAttrCustom2)}
				}
			};
		}

	}
}
