/*
 * Resolves a lookup field by parsing a slash-separated lookup query and running a single-result
 * search for a document, folder, user, workspace or numbered custom attribute through the REST
 * client. It then fills display_values with the return format, each {placeholder} replaced by a
 * property of the item found. SettingDefinitions registers the four settings and hooks the browse
 * event that picks the root folder. ShowBrowseDialog is the entry point: it blocks on the async
 * path and turns any exception into a logged Failed result. On that path LoadSettings,
 * TryParseLookupQuery and the property getters run in that order, and the getters can chain into
 * one another with further client calls for nested selectors such as Folder.Workspace.Name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using PriraTor.Connectors.iManageWork.Extensions;
using PriraTor.Connectors.iManageWork.Library;
using PriraTor.Connectors.iManageWork.UI;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Extensions;
using PriraTor.iManageWork.RestApi;
using PriraTor.iManageWork.RestApi.Models;
using PriraTor.iManageWork.RestApi.QueryParams;
using PriraTor.Integrations.UI;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.iManageWork.Client.Actions
{
   internal class BrowseLookup : IKfiBrowse
   {
      /// <summary>
      /// Setting ids shared by SettingDefinitions, LoadSettings and OnBrowseSetting; each place
      /// must use the same string for a stored value to be found.
      /// </summary>
      private const string ROOT_FOLDER = "RootFolder";
      private const string LOOKUP_QUERY = "LookupQuery";
      private const string RETURN_FORMAT = "ReturnFormat";
      private const string MAX_RESULTS = "MaxResults";

      /// <summary>
      /// Builds a REST client from the connection settings, both for the lookup itself and for the
      /// root folder browse window.
      /// </summary>
      private readonly Connector _connector;

      public BrowseLookup(Connector connector)
      {
         _connector = connector;
      }

      /// <summary>
      /// Registers the lookup's settings in display order and subscribes OnBrowseSetting so the
      /// Start at folder setting can be filled from a browse window; it returns true on every call.
      /// </summary>
      public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
      {
         kfi_field_settings.AddBrowseSetting(ROOT_FOLDER,
            "Start at folder",
            "Select the workspace/folder to start at when using a lookup query for Documents or Folders");

         kfi_field_settings.AddTextSetting(LOOKUP_QUERY,
            "Lookup Query",
            "Specify the search query used to find the target entity where the query is formatted as ObjectType/SearchField/FilterOperator/SearchValue.\r\n" +
            "The ObjectType must be one of Document, Folder, User, or Workspace.\r\n\r\n" +
            "Example 1 - Find document by name:\r\n" +
            "Document/Name/Equals/<<Name>>\r\n\r\n" +
            "Example 2 - Find workspace by client id and matter no:\r\n" +
            "Workspace/CustomProperty[1]/equals/<<F1>>/And/CustomProperty[2]/equals/<<F2>>");

         kfi_field_settings.AddTextSetting(RETURN_FORMAT,
            "Return Format",
            "Specify the return text format, including placeholders to be used to retrieve the query lookup value. eg: {Description}");

         // The settings UI checks Max Results as numeric, and LoadSettings still passes 200 as the
         // fallback to ValueAsInt32.
         kfi_field_settings.AddTextSetting(MAX_RESULTS,
            "Max Results",
            "Specify the maximum number of results that search can return",
            ConnectorTextBoxValidations.Numeric,
            default_value: "200");

         kfi_field_settings.SettingBrowsing += OnBrowseSetting;

         return true;
      }

      /// <summary>
      /// Reads the stored settings into a new object on each call. The root folder has its
      /// placeholders replaced here, but the lookup query only has placeholders replaced per value
      /// inside TryParseLookupQuery, after it has been split.
      /// </summary>
      private BrowseLookupSettings LoadSettings(IContext context, ISettings action_settings)
      {
         return new BrowseLookupSettings
         {
            LookupQuery = QueryBuilder.EscapeLookupQueryString(context, action_settings[LOOKUP_QUERY].Value),
            MaxResults = action_settings[MAX_RESULTS].ValueAsInt32(200),
            ReturnFormat = action_settings[RETURN_FORMAT].Value,
            RootFolder = context.ReplacePlaceholders(action_settings[ROOT_FOLDER].Value),
         };
      }

      /// <summary>
      /// The lookup produces only display text, so hidden values are reported as not used.
      /// </summary>
      public ActionResult FieldReturnsHiddenData(IContext context,
         ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
      {
         returns_hidden_data = false;
         return ActionResult.Success;
      }

      public ActionResult GetFieldValues(IContext context, ISettings connection_settings,
         ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
      {
         return default(ActionResult);
      }

      /// <summary>
      /// Tells the host to treat the field as searchable text.
      /// </summary>
      public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings,
         ISettings kfi_field_settings, out KfiFieldTypes field_type)
      {
         field_type = KfiFieldTypes.SearchText;
         return ActionResult.Success;
      }

      /// <summary>
      /// Synchronous entry point called by the host. It blocks on ShowBrowseDialogAsync, so any
      /// exception below it is logged, shown to the user and turned into Failed instead of reaching
      /// the caller. Examples are an unsupported property in the return format, a repeated filter
      /// field or a non-numeric document number.
      /// </summary>
      public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings,
         ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
      {
         try
         {
            try
            {
               return ShowBrowseDialogAsync(context, connection_settings, kfi_field_settings, display_values, hidden_values).GetAwaiter().GetResult();
            }
            catch (AggregateException ae)
            {
               throw ae.Flatten().InnerException;
            }
         }
         catch (Exception ex)
         {
            context.Logger.LogWarning(ex, ex.ToString());
            context.LogUserErrorMessage($"{nameof(ShowBrowseDialog)} Ex: {ex.Message}");
            return ActionResult.Failed;
         }
      }

      /// <summary>
      /// Runs the lookup: load settings, create a client, parse the query, then branch on the
      /// object type. Each branch asks for at most one hit and replaces the contents of
      /// display_values with a single formatted string. If nothing is found, the getters receive
      /// null and return null, so every placeholder becomes empty text.
      /// </summary>
      private async Task<ActionResult> ShowBrowseDialogAsync(IContext context,
         ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
      {
         var settings = LoadSettings(context, kfi_field_settings);

         // MaxResults is handed to CreateClient; a false result ends the lookup with
         // display_values untouched.
         if (!_connector.CreateClient(context, connection_settings, out var client, settings.MaxResults))
         {
            return ActionResult.Failed;
         }

         if (!TryParseLookupQuery(context, settings.LookupQuery, out string object_type, out var profile_search_filters))
         {
            return ActionResult.Failed;
         }

         // Field to value map of the parsed filters. Repeating a field in the query, such as Name
         // twice, makes ToDictionary throw, and ShowBrowseDialog reports that as a failure. Fields
         // absent from the query leave the locals below null.
         var filters = profile_search_filters.ToDictionary(f => f.Field, f => f.Value);

         filters.TryGetValue(ProfileSearchFields.Name, out string name);
         filters.TryGetValue(ProfileSearchFields.ParentName, out string parent_name);
         filters.TryGetValue(ProfileSearchFields.Description, out string description);
         filters.TryGetValue(ProfileSearchFields.CustomProperty1, out string custom1);
         filters.TryGetValue(ProfileSearchFields.CustomProperty2, out string custom2);
         filters.TryGetValue(ProfileSearchFields.DocumentNumber, out string document_number);
         filters.TryGetValue(ProfileSearchFields.Email, out string email);
         filters.TryGetValue(ProfileSearchFields.ObjectId, out string id);
         filters.TryGetValue(ProfileSearchFields.WorkspaceId, out string workspace_id);

         int? number = null;

         // This parse runs before the object type switch, so the value must already be a plain
         // integer. Document/Number/Equals/123 gives 123, but Contains turns the value into *123*,
         // and int.Parse then throws before any search is made.
         if (!string.IsNullOrEmpty(document_number))
         {
            number = int.Parse(document_number);
         }

         // Object type matching ignores case; anything not listed falls to the default branch,
         // which handles CustomPropertyN.
         switch (object_type.ToLowerInvariant())
         {
            case "document":
            {
               // The document search takes the name, custom property 1 and 2 and document number
               // filters, with the root folder passed through NullIfEmpty as the container; Limit
               // 1 means only the first hit is formatted.
               var search_parameters = new DocumentsQueryParams
               {
                  Name = name,
                  ContainerId = settings.RootFolder.NullIfEmpty(),
                  Custom1 = custom1,
                  Custom2 = custom2,
                  DocumentNumber = number,
                  Limit = 1,
               };
               var data = await client.SearchDocumentsAsync(search_parameters).ConfigureAwait(false);
               var document = data.Data.FirstOrDefault();
               // Each {…} in the return format is replaced on its own. For {Name} - {Author.Email}
               // there are two matches: the first reads the name, and the second becomes the
               // selectors Author and Email, which fetches the author by id and reads the email.
               string return_text = Regex.Replace(settings.ReturnFormat, @"\{(?<name>[^\}]+)\}",
                  match =>
                  {
                     var property_selectors = ParseNestedObjectPropertySelector(match.Groups["name"].Value);
                     return GetDocumentPropertyValueAsync(context.Logger, client, document, property_selectors).Result;
                  }
               );
               // Clearing first leaves display_values holding exactly the one formatted result.
               display_values.Clear();
               display_values.Add(return_text);
               return ActionResult.Success;
            }
            case "folder":
            {
               // The root folder is the default container for the folder search, but a
               // Workspace.Id or Workspace.ObjectId filter in the query takes its place.
               string container_id = settings.RootFolder;

               if (workspace_id != null)
               {
                  context.Logger.LogInformation($"Ignoring Root folder setting, as Workspace Id is defined");
                  container_id = workspace_id;
               }

               var search_parameters = new FoldersQueryParams
               {
                  Name = name,
                  Custom1 = custom1,
                  Custom2 = custom2,
                  Limit = 1,
               };
               var data = await client.SearchFoldersAsync(search_parameters, container_id).ConfigureAwait(false);
               var folder = data.Data.FirstOrDefault();
               string return_text = Regex.Replace(settings.ReturnFormat, @"\{(?<name>[^\}]+)\}",
                  match =>
                  {
                     var property_selectors = ParseNestedObjectPropertySelector(match.Groups["name"].Value);
                     return GetFolderPropertyValueAsync(context.Logger, client, folder, property_selectors).Result;
                  }
               );
               display_values.Clear();
               display_values.Add(return_text);
               return ActionResult.Success;
            }
            case "user":
            {
               // The Name filter is sent as the user search's free-text query, alongside the Email
               // filter.
               var search_parameters = new UsersQueryParams
               {
                  Query = name,
                  Email = email,
                  Limit = 1,
               };
               var data = await client.SearchUsersAsync(search_parameters).ConfigureAwait(false);
               var user = data.Data.FirstOrDefault();
               string return_text = Regex.Replace(settings.ReturnFormat, @"\{(?<name>[^\}]+)\}",
                  match =>
                  {
                     var ProSel = ParseNestedObjectPropertySelector(match.Groups["name"].Value);
                     return GetUserPropertyValue(user, ProSel);
                  }
               );
               display_values.Clear();
               display_values.Add(return_text);
               return ActionResult.Success;
            }
            case "workspace":
            {
               var search_parameters = new WorkspacesQueryParams
               {
                  Name = name,
                  Custom1 = custom1,
                  Custom2 = custom2,
                  DocumentNumber = number,
                  Limit = 1,
               };
               var data = await client.SearchWorkspacesAsync(search_parameters).ConfigureAwait(false);
               var workspace = data.Data.FirstOrDefault();
               string return_text = Regex.Replace(settings.ReturnFormat, @"\{(?<name>[^\}]+)\}",
                  match =>
                  {
                     var property_selectors = ParseNestedObjectPropertySelector(match.Groups["name"].Value);
                     return GetWorkspacePropertyValueAsync(client, workspace, property_selectors).Result;
                  }
               );
               display_values.Clear();
               display_values.Add(return_text);
               return ActionResult.Success;
            }
            default:
            {
               // Object types such as CustomProperty5 search the values of that numbered custom
               // attribute. The text after the prefix must parse as an integer, so CustomPropertyX
               // fails here.
               if (object_type.StartsWith("customproperty", StringComparison.InvariantCultureIgnoreCase))
               {
                  string custom_attributes_string = object_type.Substring("customproperty".Length);
                  int custom_number;

                  if (int.TryParse(custom_attributes_string, out custom_number) == false)
                  {
                     context.Logger.LogWarning($"Invalid custom property number: {custom_attributes_string}");
                     context.LogUserErrorMessage($"Invalid custom property number: {custom_attributes_string}");
                     return ActionResult.Failed;
                  }

                  string search_text = null;
                  var search_type = AttributeSearchType.Name;
                  // Custom attribute lookups accept only these three fields; any other filter in
                  // the query fails the lookup.
                  var permitted = new[]
                  {
                     ProfileSearchFields.ParentName,
                     ProfileSearchFields.Name,
                     ProfileSearchFields.Description
                  };

                  if (profile_search_filters.Any(x => !permitted.Contains(x.Field)))
                  {
                     context.Logger.LogWarning("Only Parent Name, Name and Description search fields are supported");
                     context.LogUserErrorMessage($"Only Parent Name, Name and Description search fields are supported");
                     return ActionResult.Failed;
                  }

                  // Name takes priority over Description when both are given. With neither,
                  // search_text stays null and no item can match in the loop below, so the return
                  // text contains only empty placeholders.
                  if (!string.IsNullOrEmpty(name))
                  {
                     search_text = name;
                     search_type = AttributeSearchType.Name;
                  }
                  else if (!string.IsNullOrEmpty(description))
                  {
                     search_text = description;
                     search_type = AttributeSearchType.Description;
                  }

                  var search_params = new CustomsQueryParams { Query = search_text };
                  // The Parent Name filter, when given, is passed to the search together with the
                  // attribute number.
                  var data = await client.SearchCustomAttributesAsync(custom_number, search_params, parent_name).ConfigureAwait(false);
                  var exact_match = default(Custom);
                  // Narrows the results to an exact match that ignores case: a Name filter is
                  // compared with each item's Id and a Description filter with its Description. If
                  // several items match, the last one wins.
                  foreach (var item in data.Data)
                  {
                     switch (search_type)
                     {
                        case AttributeSearchType.Name:
                           if (item.Id.Equals(search_text, StringComparison.CurrentCultureIgnoreCase))
                           {
                              exact_match = item;
                           }
                           break;

                        case AttributeSearchType.Description:
                           if (item.Description.Equals(search_text, StringComparison.CurrentCultureIgnoreCase))
                           {
                              exact_match = item;
                           }
                           break;
                     }
                  }
                  string return_text = Regex.Replace(settings.ReturnFormat, @"\{(?<name>[^\}]+)\}",
                     match =>
                     {
                        var property_selectors = ParseNestedObjectPropertySelector(match.Groups["name"].Value);
                        return GetCustomAttributeValue(client, exact_match, property_selectors);
                     }
                  );
                  display_values.Clear();
                  display_values.Add(return_text);
                  return ActionResult.Success;
               }
               else
               {
                  context.Logger.LogWarning($"Object type '{object_type}' is not supported");
                  context.LogUserErrorMessage($"Object type '{object_type}' is not supported");
                  return ActionResult.Failed;
               }
            }
         }
      }

      /// <summary>
      /// Handles the browse button in the settings, and only Start at folder opens a window. If no
      /// client can be created, or the window is not confirmed, e.NewValue is not set.
      /// </summary>
      private void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
      {
         if (e.CurrentSetting.Id == ROOT_FOLDER)
         {
            if (!_connector.CreateClient(e.Context, e.ConnectionSettings, out var client))
            {
               return;
            }

            // The window offers folders and workspaces with no starting workspace, and the chosen
            // item's id becomes the setting value.
            var browser_mediator = new iManageBrowseWindowMediator(e.Context, client, workspace_id: null, new[]
            {
                  BrowseTypes.FOLDER,
                  BrowseTypes.WORKSPACE,
               });

            if (DialogUtil.ShowBrowseWindowForId(e.Context, browser_mediator, null, null, out string id) == true)
            {
               e.NewValue = id;
            }
         }
      }

      /// <summary>
      /// Splits the query into the object type followed by Field/Operator/Value triples, with a
      /// connector token before each triple after the first.
      /// Workspace/CustomProperty[1]/equals/A/And/Name/contains/B gives object type Workspace and
      /// filters CustomProperty1=A and Name=*B*. Returns false after logging the first problem
      /// found.
      /// </summary>
      private bool TryParseLookupQuery(IContext context, string lookup_query, out string object_type, out List<ProfileSearchFilter> profile_search_filters)
      {
         object_type = null;
         profile_search_filters = null;

         // A slash preceded by ~ is not a split point, so ~/ stays inside one part; each part then
         // goes through QueryBuilder.UnescapeString.
         var query_parts = new Queue<string>(Regex.Split(lookup_query ?? string.Empty, @"(?<!~)/")
            .Select(QueryBuilder.UnescapeString));

         if (query_parts.Count() == 0)
         {
            context.Logger.LogWarning($"Lookup query cannot be blank");
            context.LogUserErrorMessage($"Lookup query cannot be blank");
            return false;
         }

         object_type = query_parts.Dequeue();
         profile_search_filters = new List<ProfileSearchFilter>();

         do
         {
            // Skip AND operator if there are multiple filters (first filter there will not be one)
            if (profile_search_filters.Count > 0)
            {
               // The connector token is dequeued without being read, so its text does not change
               // how the filters are used.
               query_parts.Dequeue();
            }

            // The add attribute filter should have three parts
            if (query_parts.Count() < 3)
            {
               // Document/Name/Equals leaves two parts after the object type, so filter 1 fails
               // here with found 2. A trailing /And after a complete filter fails as filter 2 with
               // found 0.
               context.Logger.LogWarning($"Profile search filter {profile_search_filters.Count + 1} is not valid, expecting 3 parts but found {query_parts.Count()}");
               context.LogUserErrorMessage($"Profile search filter {profile_search_filters.Count + 1} is not valid, expecting 3 parts but found {query_parts.Count()}");
               return false;
            }

            string s_field = query_parts.Dequeue();
            string s_filter = query_parts.Dequeue();
            // Placeholders are replaced only in the value and only after splitting, so a value
            // that resolves to text containing a slash stays one value.
            string s_value = context.ReplacePlaceholders(query_parts.Dequeue());

            // Field and operator names are lower-cased before matching, so Equals and equals are
            // treated the same.
            var field = GetProfileSearchField(s_field.ToLowerInvariant());

            if (field == null)
            {
               context.Logger.LogWarning($"Profile field '{s_field}' is not supported");
               context.LogUserErrorMessage($"Profile field '{s_field}' is not supported");
               return false;
            }

            // The operator is folded into the value as wildcards; an unknown operator returns null
            // and fails the parse.
            s_value = ApplyOperators(s_filter.ToLowerInvariant(), s_value);

            if (s_value == null)
            {
               context.Logger.LogWarning($"Profile filter operator '{s_filter}' is not supported");
               context.LogUserErrorMessage($"Profile filter operator '{s_filter}' is not supported");
               return false;
            }

            var search_filter = new ProfileSearchFilter(field.Value, s_value);
            profile_search_filters.Add(search_filter);
         }
         while (query_parts.Count() > 0);

         return true;
      }

      /// <summary>
      /// Turns a placeholder body into a chain of selectors split on dots, each optionally carrying
      /// a bracketed key. CustomProperty[1] splits on the brackets into CustomProperty, 1 and an
      /// empty tail, giving name CustomProperty with key 1; Author.Email gives Author then Email.
      /// The sequence is lazy, so it is re-evaluated each time a getter enumerates it.
      /// </summary>
      private static IEnumerable<ObjectPropertySelector> ParseNestedObjectPropertySelector(string input_value)
      {
         return input_value
             .Split('.')
             .Select(part =>
             {
                if (part.Contains('[') && part.Contains(']'))
                {
                   var part_array = part.Split('[', ']');
                   return new ObjectPropertySelector(part_array.ElementAt(0), part_array.ElementAt(1));
                }
                return new ObjectPropertySelector(part);
             });
      }

      /// <summary>
      /// Drops the selector the caller has already handled and passes on the rest. When nothing
      /// remains, a single name selector is used, so {Folder} on a document reads the folder's
      /// name.
      /// </summary>
      private static IEnumerable<ObjectPropertySelector> GetSubPropertySelectorsOrDefault(IEnumerable<ObjectPropertySelector> property_selectors)
      {
         property_selectors = property_selectors.Skip(1);
         return property_selectors.Any() ? property_selectors : new[] { new ObjectPropertySelector("name") };
      }

      /// <summary>
      /// Reads the property named by the first selector. Author, class, subclass and folder need
      /// another REST call and hand the remaining selectors to the matching getter. Unknown names
      /// throw ArgumentException, which ends the whole lookup as Failed.
      /// </summary>
      private async Task<string> GetDocumentPropertyValueAsync(ILogger context, IRestClient client, Document document, IEnumerable<ObjectPropertySelector> property_selectors)
      {
         if (document == null)
         {
            return default(string);
         }

         var property_selector = property_selectors.First();

         switch (property_selector.Name.ToLowerInvariant())
         {
            case "name":
               return document.Name;

            case "number":
               return document.DocumentNumber.ToString();

            case "customproperty":
               // The bracketed key is parsed as an integer index into the custom values, so
               // {CustomProperty[2]} reads Customs[2].
               return document.Customs[int.Parse(property_selector.Key)];

            case "custompropertydescription":
               return document.CustomDescriptions[int.Parse(property_selector.Key)];

            case "author":
               var author = await client.GetUserByIdAsync(document.Author).ConfigureAwait(false);
               return GetUserPropertyValue(author.Data, GetSubPropertySelectorsOrDefault(property_selectors));

            case "class":
               var classObj = await client.GetClassAsync(document.Class).ConfigureAwait(false);
               return GetDocumentClassPropertyValue(classObj.Data, GetSubPropertySelectorsOrDefault(property_selectors));

            case "subclass":
               var subClass = await client.GetClassAsync(document.SubClass).ConfigureAwait(false);
               return GetDocumentClassPropertyValue(subClass.Data, GetSubPropertySelectorsOrDefault(property_selectors));

            case "folder":
               // Only the first folder returned for the document is used; if none is returned, the
               // folder getter receives null and returns null.
               var folders = await client.GetDocumentFoldersAsync(document.Id).ConfigureAwait(false);
               return await GetFolderPropertyValueAsync(context, client, folders.Data.FirstOrDefault(), GetSubPropertySelectorsOrDefault(property_selectors)).ConfigureAwait(false);

            default:
               throw new ArgumentException($"Document property '{property_selector.Name}' is not supported");
         }
      }

      /// <summary>
      /// Follows the same pattern as the document getter. Class and subclass come from the folder's
      /// profile without another call, while workspace is fetched by the folder's workspace id.
      /// </summary>
      private async Task<string> GetFolderPropertyValueAsync(ILogger context, IRestClient client, Folder folder, IEnumerable<ObjectPropertySelector> property_selectors)
      {
         if (folder == null)
         {
            return default(string);
         }

         var property_selector = property_selectors.First();

         switch (property_selector.Name.ToLowerInvariant())
         {
            case "name":
               return folder.Name;

            case "class":
               return folder.Profile.Class;

            case "class.name":
               return folder.Profile.Class;

            case "subclass":
               return folder.Profile.SubClass;

            case "subclass.name":
               return folder.Profile.SubClass;

            case "objectid":
               return folder.Id;

            case "customproperty":
               return folder.Profile.Customs[int.Parse(property_selector.Key)];

            case "workspace":
                  var workspace = await client.GetWorkspaceAsync(folder.WorkspaceId).ConfigureAwait(false);
                  return await GetWorkspacePropertyValueAsync(client, workspace.Data, GetSubPropertySelectorsOrDefault(property_selectors)).ConfigureAwait(false);

            default:
               throw new ArgumentException($"Folder property '{property_selector.Name}' is not supported");
         }
      }

      /// <summary>
      /// Reads a workspace property. Id and objectid both return the workspace id, and class or
      /// subclass are fetched by their ids and read through GetDocumentClassPropertyValue.
      /// </summary>
      private async Task<string> GetWorkspacePropertyValueAsync(IRestClient client, Workspace workspace, IEnumerable<ObjectPropertySelector> property_selectors)
      {
         if (workspace == null)
         {
            return default(string);
         }

         var property_selector = property_selectors.First();

         switch (property_selector.Name.ToLowerInvariant())
         {
            case "name":
               return workspace.Name;

            case "description":
               return workspace.Description;

            case "id":
               return workspace.Id;

            case "objectid":
               return workspace.Id;

            case "customproperty":
               return workspace.Customs[int.Parse(property_selector.Key)];

            case "class":
               var classObj = await client.GetClassAsync(workspace.Class).ConfigureAwait(false);
               return GetDocumentClassPropertyValue(classObj.Data, GetSubPropertySelectorsOrDefault(property_selectors));

            case "subclass":
               var subClass = await client.GetClassAsync(workspace.SubClass).ConfigureAwait(false);
               return GetDocumentClassPropertyValue(subClass.Data, GetSubPropertySelectorsOrDefault(property_selectors));

            default:
               throw new ArgumentException($"Workspace property '{property_selector.Name}' is not supported");
         }
      }

      /// <summary>
      /// Reads user properties without further calls; logon and userid both return the user id.
      /// </summary>
      private string GetUserPropertyValue(User user, IEnumerable<ObjectPropertySelector> property_selectors)
      {
         if (user == null)
         {
            return default(string);
         }

         var property_selector = property_selectors.First();

         switch (property_selector.Name.ToLowerInvariant())
         {
            case "logon":
            case "userid":
               return user.Id;

            case "fullname":
               return user.FullName;

            case "userdomain":
               return user.UserDomain;

            case "email":
               return user.Email;

            default:
               throw new ArgumentException($"User property '{property_selector.Name}' is not supported");
         }
      }

      /// <summary>
      /// Only description and id can be read from a class; any other selector throws.
      /// </summary>
      private string GetDocumentClassPropertyValue(PriraTor.iManageWork.RestApi.Models.Class document_class, IEnumerable<ObjectPropertySelector> property_selectors)
      {
         if (document_class == null)
         {
            return default(string);
         }

         var property_selector = property_selectors.First();

         switch (property_selector.Name.ToLowerInvariant())
         {
            case "description":
               return document_class.Description;

            case "id":
               return document_class.Id;

            default:
               throw new ArgumentException($"Document class property '{property_selector.Name}' is not supported");
         }
      }

      /// <summary>
      /// Reads from the attribute chosen by the exact-match loop; only description and id are
      /// supported.
      /// </summary>
      private string GetCustomAttributeValue(IRestClient client, Custom custom_attribute, IEnumerable<ObjectPropertySelector> property_selectors)
      {
         if (custom_attribute == null)
         {
            return default(string);
         }

         var property_selector = property_selectors.First();

         switch (property_selector.Name.ToLowerInvariant())
         {
            case "description":
               return custom_attribute.Description;

            case "id":
               return custom_attribute.Id;

            default:
               throw new ArgumentException($"Custom attribute property '{property_selector.Name}' is not supported");
         }
      }

      /// <summary>
      /// Maps a lower-cased query field to its search field, with aliases: number and
      /// documentnumber, id and objectid, workspace.id and workspace.objectid. Dotted names arrive
      /// whole because the query is split on slashes, not dots. Custom properties are accepted only
      /// as customproperty[1] or customproperty[2], and anything else returns null, which
      /// TryParseLookupQuery reports.
      /// </summary>
      private static ProfileSearchFields? GetProfileSearchField(string field)
      {
         switch (field)
         {
            case "name":
               return ProfileSearchFields.Name;

            case "parent.name":
               return ProfileSearchFields.ParentName;

            case "description":
               return ProfileSearchFields.Description;

            case "customproperty[1]":
               return ProfileSearchFields.CustomProperty1;

            case "customproperty[2]":
               return ProfileSearchFields.CustomProperty2;

            case "number":
               return ProfileSearchFields.DocumentNumber;

            case "documentnumber":
               return ProfileSearchFields.DocumentNumber;

            case "email":
               return ProfileSearchFields.Email;

            case "id":
               return ProfileSearchFields.ObjectId;

            case "objectid":
               return ProfileSearchFields.ObjectId;

            case "workspace.id":
               return ProfileSearchFields.WorkspaceId;

            case "workspace.objectid":
               return ProfileSearchFields.WorkspaceId;

            default:
               return null;
         }
      }

      /// <summary>
      /// Encodes the operator as * wildcards around the value: contains on abc gives *abc*,
      /// startswith gives abc*, endswith gives *abc, and equals leaves it unchanged. Null signals
      /// an unknown operator.
      /// </summary>
      private static string ApplyOperators(string filter, string exp)
      {
         switch (filter)
         {
            case "contains":
               return $"*{exp}*";

            case "startswith":
               return $"{exp}*";

            case "endswith":
               return $"*{exp}";

            case "equals":
               return exp;

            default:
               return null;
         }
      }

   }
}
