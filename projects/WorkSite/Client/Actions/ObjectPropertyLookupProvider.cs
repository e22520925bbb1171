/*
 * Resolves a text value for a picklist field by running one lookup against the connected document
 * store and formatting the first object found. Settings registration declares a root folder, a
 * slash-separated lookup query and a return format, and the browse handler fills in the root
 * folder through a folder picker. When the field is browsed, ShowBrowseDialog opens a client,
 * parses the query into an object type and search filters, and runs the matching search. It then
 * replaces each {Selector} placeholder in the return format by walking a chain of property
 * getters. Every failure is logged, shown to the user and reported as ActionResult.Error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.WorkSite.Library;
using IManage;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.WorkSite.Client.Actions
{
    /// <summary>
    /// Acts as both the field definition and the value provider; values come only from the browse
    /// path, since GetFieldValues is not supported.
    /// </summary>
    internal class ObjectPropertyLookupProvider : IKfiBrowse, IActionProvider
    {
        /// <summary>
        /// Setting ids shared by SettingDefinitions, OnSettingBrowsing and the settings lookups in
        /// ShowBrowseDialog, so renaming one here changes all three places.
        /// </summary>
        private const string ROOT_FOLDER = "RootFolder";
        private const string LOOKUP_QUERY = "LookupQuery";
        private const string RETURN_FORMAT = "ReturnFormat";

        /// <summary>
        /// Records whether a custom property filter gave a Name or a Description value, so the
        /// exact-match pass after the search compares the same field.
        /// </summary>
        private enum AttributeSearchType
        {
            Name,
            Description
        }

        /// <summary>
        /// Used to open a new client on each browse or lookup call; no client is kept between
        /// calls.
        /// </summary>
        private readonly Connector _connector;

        public ObjectPropertyLookupProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Registers the three settings in display order and hooks the browse event that fills the
        /// root folder; always reports success.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
        {
            kfi_field_settings.AddBrowseSetting(
                ROOT_FOLDER,
                "Search Within",
                "Select the workspace/folder to search within.",
                ConnectorBrowseButtons.BrowseFoldersOnly);

            kfi_field_settings.AddTextSetting(
                LOOKUP_QUERY,
                "Lookup Query",
                "Specify the search query used to retrieve the desired metadata. Queries must be in the following format: " +
                "ObjectType/SearchField/FilterOperator/SearchValue eg: Document/Name/Equals/1234 " +
                "(Document Type must be one of Document, Folder, User, or Workspace)");

            kfi_field_settings.AddTextSetting(
                RETURN_FORMAT,
                "Return Format",
                "Specify the return text format, including placeholders to be used to retrieve the query lookup value. eg: {Description}");

            // Without this handler the root folder browse button has nothing to run, because the
            // value is chosen in OnSettingBrowsing.
            kfi_field_settings.SettingBrowsing += OnSettingBrowsing;

            return true;
        }

        /// <summary>
        /// Handles browse clicks on the settings page; any failure, including an exception, sets
        /// Cancel so the setting keeps its previous value.
        /// </summary>
        private void OnSettingBrowsing(object sender, SettingBrowsingEventArgs e)
        {
            try
            {
                // The picker needs a live connection, so a failed connect cancels the browse
                // before any dialog appears.
                if (!_connector.CreateConnection(e.Context, e.ConnectionSettings, out var client))
                {
                    e.Cancel = true;
                    return;
                }

                // Only the root folder setting has a browse action; for any other setting id the
                // event args are left unchanged.
                switch (e.CurrentSetting.Id)
                {
                    case ROOT_FOLDER:

                        // Limits the picker to folders and workspaces, so the root folder is
                        // always a container path.
                        var browse_object_types = new[]
                        {
                            BrowseObjectType.Folder,
                            BrowseObjectType.Workspace
                        };

                        switch (client.BrowseFolders(browse_object_types, "", out var path, out var error))
                        {
                            case ActionResults.Success:
                                e.Context.Logger.LogInformation("User selected folder: " + path);
                                // The chosen path becomes the setting value; ShowBrowseDialog
                                // later reads it back and runs placeholder replacement on it.
                                e.NewValue = path;
                                break;

                            case ActionResults.Cancelled:
                                e.Cancel = true;
                                break;

                            // An error from the picker is shown to the user and also cancels, so a
                            // partial path is never stored.
                            case ActionResults.Error:
                                e.Context.LogUserErrorMessage(error);
                                e.Cancel = true;
                                break;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                e.Context.Logger.LogWarning(ex, ex.ToString());
                e.Context.LogUserErrorMessage("OnSettingBrowsing Ex: " + ex.Message);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// No hidden values are produced; ShowBrowseDialog fills only display_values and leaves
        /// hidden_values untouched.
        /// </summary>
        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            returns_hidden_data = false;

            return ActionResult.Success;
        }

        /// <summary>
        /// Values are produced only through ShowBrowseDialog, so this path throws instead of
        /// returning a list.
        /// </summary>
        public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The field is a picklist whose single entry is built in ShowBrowseDialog.
        /// </summary>
        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            field_type = KfiFieldTypes.Picklist;

            return ActionResult.Success;
        }

        /// <summary>
        /// Runs the configured lookup and puts exactly one formatted string into display_values on
        /// success; every error path returns Error without changing the lists.
        /// </summary>
        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            // Reads a setting and optionally expands context placeholders; an empty or null value
            // is returned as is without calling ReplacePlaceholders.
            string GetSetting(string setting_id, bool replace_placeholders)
            {
                var value = kfi_field_settings[setting_id].Value;

                if (replace_placeholders && !string.IsNullOrEmpty(value))
                    value = context.ReplacePlaceholders(value);

                context.Logger.LogDebug($"Setting '{setting_id}' = '{value}'");

                return value;
            }

            try
            {
                // A failed connection returns Error at once; no message is added here.
                if (!_connector.CreateConnection(context, connection_settings, out var client))
                    return ActionResult.Error;

                // Only the root folder is expanded here; values in the lookup query are expanded
                // one by one in TryParseLookupQuery, and the return format keeps its braces for
                // the property placeholders below.
                var root_folder = GetSetting(ROOT_FOLDER, true);
                var lookup_query = GetSetting(LOOKUP_QUERY, false);
                var return_format = GetSetting(RETURN_FORMAT, false);

                // On success object_type is the first query token and the filter list holds at
                // least one condition, which the user case below relies on.
                if (!TryParseLookupQuery(context, lookup_query, out var object_type, out var profile_search_filters))
                    return ActionResult.Error;

                // All searches run against the database named in the connection parameters.
                if (!client.GetDatabaseByName(client.ConnectionParams.Database, out var database, out var error))
                {
                    context.Logger.LogWarning("Get database failed - " + error);
                    context.LogUserErrorMessage("Get database failed - " + error);
                    return ActionResult.Error;
                }

                // Matching is case-insensitive, so "Document" and "DOCUMENT" both pick this
                // branch; any other type falls through to the custom property check after the
                // switch.
                switch ((object_type ?? "").ToLowerInvariant())
                {
                    case "document":
                        // Documents are searched within the root folder using the parsed filters;
                        // only the first result is used below.
                        if (!client.SearchDocuments(
                            database,
                            profile_search_filters, 
                            root_folder, 
                            false, 
                            1,
                            out var document_list, 
                            out error, 
                            root_folder))
                        {
                            context.Logger.LogWarning("Search documents error - " + error);
                            context.LogUserErrorMessage("Search documents error - " + error);
                            return ActionResult.Error;
                        }

                        // When nothing is found document is null, every getter returns null, and
                        // each placeholder is replaced by an empty string.
                        var document = document_list.FirstOrDefault();

                        // Each {Selector} is replaced independently and text outside braces is
                        // kept; for example "{Number} - {Class.Description}" yields the document
                        // number, a dash and the class description. A getter that throws an
                        // ArgumentException ends the whole call in the catch block below.
                        var document_metadata = Regex.Replace(
                            return_format,
                            @"\{(?<name>[^\}]+)\}",
                            match =>
                            {
                                var property_selectors = ParseNestedObjectPropertySelector(match.Groups["name"].Value);
                                return GetDocumentPropertyValue(context.Logger, document, property_selectors);
                            });

                        // The list is cleared so the picklist shows only this one formatted value.
                        display_values.Clear();
                        display_values.Add(document_metadata);

                        return ActionResult.Success;

                    case "folder":

                        // Folders are searched inside the root folder with the same filters, and
                        // only the first hit is formatted.
                        if (!client.SearchFolders(database, profile_search_filters, root_folder, 1, out var folder_list, out error))
                        {
                            context.Logger.LogWarning("Search documents error - " + error);
                            context.LogUserErrorMessage("Search documents error - " + error);
                            return ActionResult.Error;
                        }

                        var folder = folder_list.FirstOrDefault();

                        var folder_metadata = Regex.Replace(
                            return_format,
                            @"\{(?<name>[^\}]+)\}",
                            match =>
                            {
                                var property_selectors = ParseNestedObjectPropertySelector(match.Groups["name"].Value);
                                return GetFolderPropertyValue(context.Logger, folder, property_selectors);
                            });

                        display_values.Clear();
                        display_values.Add(folder_metadata);

                        return ActionResult.Success;

                    case "user":
                        // User search takes only a plain value, so the query must have exactly one
                        // condition and it must be on the Name field.
                        if (profile_search_filters.Count > 1 || profile_search_filters.Any(filter => filter.Field != ProfileSearchFields.Name))
                        {
                            context.Logger.LogWarning("User search only supports searching by name and is limited to a single condition");
                            context.LogUserErrorMessage("User search only supports searching by name and is limited to a single condition");
                            return ActionResult.Error;
                        }

                        // First is safe here because a successful parse always adds at least one
                        // filter; any wildcards from contains, startswith or endswith stay in this
                        // value.
                        var filter_value = profile_search_filters.First().Value;

                        if (!client.SearchUsers(database, filter_value, UserTypes.All, 1, out var user_list, out error))
                        {
                            context.Logger.LogWarning("Search documents error - " + error);
                            context.LogUserErrorMessage("Search documents error - " + error);
                            return ActionResult.Error;
                        }

                        var user = user_list.FirstOrDefault();

                        // User placeholders go straight to the user getters, so a format such as
                        // "{FullName} <{Email}>" reads two fields of the same user.
                        var user_metadata = Regex.Replace(
                            return_format,
                            @"\{(?<name>[^\}]+)\}",
                            match =>
                            {
                                var property_selectors = ParseNestedObjectPropertySelector(match.Groups["name"].Value);
                                return GetUserPropertyValue(user, property_selectors);
                            });
                        
                        display_values.Clear();
                        display_values.Add(user_metadata);

                        return ActionResult.Success;

                    case "workspace":

                        // Workspace search takes the filters but not the root folder, so it is not
                        // limited to the chosen container.
                        if (!client.SearchWorkspaces(database, profile_search_filters, 1, out var workspace_list, out error))
                        {
                            context.Logger.LogWarning("Search workspace error - " + error);
                            context.LogUserErrorMessage("Search workspace error - " + error);
                            return ActionResult.Error;
                        }

                        var workspace = workspace_list.FirstOrDefault();

                        var workspace_metadata = Regex.Replace(
                            return_format,
                            @"\{(?<name>[^\}]+)\}",
                            match =>
                            {
                                var property_selectors = ParseNestedObjectPropertySelector(match.Groups["name"].Value);
                                return GetWorkspacePropertyValue(context.Logger, workspace, property_selectors);
                            });

                        display_values.Clear();
                        display_values.Add(workspace_metadata);

                        return ActionResult.Success;
                }

                // Types of the form CustomPropertyN look up a custom attribute list entry instead
                // of a profile object; for example "CustomProperty29" gives the number 29.
                if (object_type.StartsWith("customproperty", StringComparison.InvariantCultureIgnoreCase))
                {
                    // Whatever follows the prefix must be an integer, so "CustomProperty" alone or
                    // "CustomPropertyX" is rejected below.
                    var custom_attribute_number = object_type.Substring("customproperty".Length);

                    if (!int.TryParse(custom_attribute_number, out var number))
                    {
                        context.Logger.LogWarning("Invalid custom property number: " + custom_attribute_number);
                        context.LogUserErrorMessage("Invalid custom property number: " + custom_attribute_number);
                        return ActionResult.Error;
                    }

                    // A null search string and value are passed on unchanged if the query has no
                    // ParentName or no Name/Description condition.
                    string search_string = null;
                    string value = null;
                    var search_field_type = AttributeSearchType.Name;

                    // Filters are read in query order, so a later Name or Description condition
                    // replaces the value and search type of an earlier one.
                    foreach (var filter in profile_search_filters)
                    {
                        switch (filter.Field)
                        {
                            case ProfileSearchFields.Name:
                                value = filter.Value;
                                search_field_type = AttributeSearchType.Name;
                                break;

                            case ProfileSearchFields.Description:
                                value = filter.Value;
                                search_field_type = AttributeSearchType.Description;
                                break;

                            // ParentName narrows the search through search_string and does not
                            // take part in the exact-match pass.
                            case ProfileSearchFields.ParentName:
                                search_string = filter.Value;
                                break;

                            // CustomProperty, number and objectid conditions parse fine but are
                            // rejected here for custom property lookups.
                            default:
                                context.Logger.LogWarning($"Search field is not supported: {filter.Field}");
                                context.LogUserErrorMessage($"Search field is not supported: {filter.Field}");
                                return ActionResult.Error;
                        }
                    }

                    if (!client.SearchCustomAttributes(database, search_string, number, value, true, 200, out var attribute_list, out error))
                    {
                        context.Logger.LogWarning("Search custom property error - " + error);
                        context.LogUserErrorMessage("Search custom property error - " + error);
                        return ActionResult.Error;
                    }

                    // Stays null when no entry matches, which makes every placeholder empty in the
                    // output.
                    IManCustomAttribute exact_match = null;

                    // The comparison is case-insensitive under the current culture; if several
                    // entries match, the last one in the list wins.
                    foreach (var attribute in attribute_list)
                    {
                        switch (search_field_type)
                        {
                            case AttributeSearchType.Name:

                                if (attribute.Name.Equals(value, StringComparison.CurrentCultureIgnoreCase))
                                {
                                    exact_match = attribute;
                                }

                                break;
                            case AttributeSearchType.Description:

                                if (attribute.Description.Equals(value, StringComparison.CurrentCultureIgnoreCase))
                                {
                                    exact_match = attribute;
                                }

                                break;
                        }
                    }

                    // Placeholders resolve against the matched entry, for example "{Name}
                    // ({Description})" or "{Parent.Name}".
                    var custom_metadata = Regex.Replace(
                        return_format,
                        @"\{(?<name>[^\}]+)\}",
                        match =>
                        {
                            var property_selectors = ParseNestedObjectPropertySelector(match.Groups["name"].Value);
                            return GetCustomAttributeValue(exact_match, property_selectors);
                        });

                    display_values.Clear();
                    display_values.Add(custom_metadata);

                    return ActionResult.Success;
                }

                // Reached only when the type is none of the four object names and has no
                // customproperty prefix.
                context.Logger.LogWarning("Object type '" + object_type + "' is not supported");
                context.LogUserErrorMessage("Object type '" + object_type + "' is not supported");
                return ActionResult.Error;
            }
            catch (Exception ex)
            {
                // Catches getter exceptions such as unsupported property names or a bad bracket
                // key as well as client failures, and turns them into a logged, user-visible
                // Error.
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage("ShowBrowseDialog Ex: " + ex.Message);
                return ActionResult.Error;
            }
        }

        /// <summary>
        /// Splits a query such as "Document/Name/Equals/1234" into the object type "Document" and
        /// one Name filter with value "1234"; more conditions follow as
        /// "/&amp;/Field/Operator/Value" groups. Returns false after logging and showing the
        /// reason.
        /// </summary>
        private bool TryParseLookupQuery(IContext context, string lookup_query, out string object_type, out List<ProfileSearchFilter> profile_search_filters)
        {
            object_type = null;
            profile_search_filters = null;

            // A null query gives an empty queue, but an empty string splits into one empty token,
            // so "" gets past this check and fails later with "expecting 3 parts but found 0".
            var query_items = new Queue<string>(lookup_query?.Split('/') ?? Array.Empty<string>());
            if (query_items.Count == 0)
            {
                context.Logger.LogWarning("Lookup query cannot be blank");
                context.LogUserErrorMessage("Lookup query cannot be blank");
                return false;
            }

            // The type token is taken as given and checked only by the caller's switch.
            object_type = query_items.Dequeue();
            
            profile_search_filters = new List<ProfileSearchFilter>();
            while(true)
            {
                if (profile_search_filters.Count > 0)
                {
                    // For lookup query strings following the first search condition, skip the & seperator token
                    query_items.Dequeue();
                }

                // Take 3 tokens off for each search condition (field name, filter operator, value) along with an additional token starting at the 2nd condition (& seperator)
                // Ie first condition requires 3 tokens, second condition requires 4, third condition requires 5. etc
                if (query_items.Count() < 3)
                {
                    // The message counts conditions from 1, so for "Document/Name/Equals" it
                    // reports filter 1 with 2 parts found.
                    context.Logger.LogWarning($"Profile search filter {profile_search_filters.Count + 1} is not valid, expecting 3 parts but found {query_items.Count()}");
                    context.LogUserErrorMessage($"Profile search filter {profile_search_filters.Count + 1} is not valid, expecting 3 parts but found {query_items.Count()}");
                    return false;
                }

                var search_field = query_items.Dequeue();
                var filter_operator = query_items.Dequeue();
                // Placeholders are expanded before any wildcard is added, so the asterisks come
                // from the operator and not from the expanded text.
                var value = context.ReplacePlaceholders(query_items.Dequeue());

                ProfileSearchFields field;
                // Field names are matched case-insensitively; number and documentnumber map to the
                // same field.
                switch ((search_field ?? "").ToLowerInvariant())
                {
                    case "name": 
                        field = ProfileSearchFields.Name;
                        break;
                    case "parent.name": 
                        field = ProfileSearchFields.ParentName;
                        break;
                    case "description": 
                        field = ProfileSearchFields.Description;
                        break;
                    case "customproperty[1]": 
                        field = ProfileSearchFields.CustomProperty1;
                        break;
                    case "customproperty[2]": 
                        field = ProfileSearchFields.CustomProperty2;
                        break;
                    case "number":
                    case "documentnumber": 
                        field = ProfileSearchFields.DocumentNumber;
                        break;
                    case "objectid": 
                        field = ProfileSearchFields.ObjectId;
                        break;
                    default:
                        context.Logger.LogWarning("Profile field '" + search_field + "' is not supported");
                        context.LogUserErrorMessage("Profile field '" + search_field + "' is not supported");
                        return false;
                }

                // Operators are matched case-insensitively and reduce to an equals filter with
                // asterisk wildcards; for example Contains with "acme" stores "*acme*" and
                // StartsWith stores "acme*".
                switch ((filter_operator ?? "").ToLowerInvariant())
                {
                    case "contains":
                        value = "*" + value + "*";
                        goto case "equals";

                    case "startswith":
                        value = value + "*";
                        goto case "equals";

                    case "endswith":
                        value = "*" + value;
                        goto case "equals";

                    // The only place a filter is added, so each supported operator must reach this
                    // case.
                    case "equals":
                        var profile_search_filter = new ProfileSearchFilter(field, value);
                        profile_search_filters.Add(profile_search_filter);

                        // For "Folder/Name/StartsWith/Acme/&/Description/Contains/x" the queue
                        // still holds five tokens after the first condition, so the loop runs
                        // again, drops "&" and reads the second condition; whatever token sits in
                        // the separator position is discarded without being checked.
                        if (!query_items.Any())
                        {
                            // if this is the last filter condition, no more query parts to dequeue, exit loop here so next section doesn't bail out
                            return true;
                        }

                        break;
                    // An unknown operator rejects the whole query, even if earlier conditions were
                    // valid.
                    default:
                        context.Logger.LogWarning("Profile filter operator '" + filter_operator + "' is not supported");
                        context.LogUserErrorMessage("Profile filter operator '" + filter_operator + "' is not supported");
                        return false;
                }
            }
        }

        /// <summary>
        /// One step of a placeholder path: Name is the segment text and Key is the text inside its
        /// square brackets, or null when there are none.
        /// </summary>
        private struct ObjectPropertySelector
        {
            public ObjectPropertySelector(string name, string key)
            {
                Name = name;
                Key = key;
            }

            public string Name { get; }
            public string Key { get; }
        }

        /// <summary>
        /// Turns "Folder[0].Workspace.Name" into (Folder, 0), (Workspace, null), (Name, null); the
        /// result is a deferred LINQ query and is re-evaluated each time it is enumerated.
        /// </summary>
        private static IEnumerable<ObjectPropertySelector> ParseNestedObjectPropertySelector(string input_value)
        {
            return input_value.Split('.')
                .Select(part =>
                {
                    // A part needs both brackets to be keyed; "CustomProperty[3]" splits into
                    // "CustomProperty", "3" and a trailing empty string, and only the first two
                    // are used.
                    if (part.Contains('[') && part.Contains(']'))
                    {
                        var split_part = part.Split(new[] { '[', ']' });
                        return new ObjectPropertySelector(split_part.ElementAt(0), split_part.ElementAt(1));
                    }
                    else
                    {
                        return new ObjectPropertySelector(part, null);
                    }
                });
        }

        /// <summary>
        /// Moves down one level of the selector path and defaults to name when the path ends, so
        /// "{Author}" gives the author's name and "{Author.Email}" gives the email.
        /// </summary>
        private static IEnumerable<ObjectPropertySelector> GetSubPropertySelectorsOrDefault(IEnumerable<ObjectPropertySelector> property_selectors)
        {
            property_selectors = property_selectors.Skip(1);
            if (property_selectors.Any())
                return property_selectors;

            return new[]
            {
                new ObjectPropertySelector("name", null)
            };
        }

        /// <summary>
        /// Resolves the first selector against a document and hands the rest of the path to the
        /// getter for the nested object; a null document yields null.
        /// </summary>
        private string GetDocumentPropertyValue(ILogger context, IManDocument document, IEnumerable<ObjectPropertySelector> property_selectors)
        {
            if (document is null)
                return null;

            // The path is never empty because Split always returns at least one part.
            var property_selector = property_selectors.First();

            switch ((property_selector.Name ?? "").ToLowerInvariant())
            {
                case "name": return document.Name;
                case "description": return document.Description;
                // Class and subclass both go through the document class getter, so they support
                // name, description and objectid.
                case "class": return GetDocumentClassPropertyValue(document.Class, GetSubPropertySelectorsOrDefault(property_selectors));
                case "author": return GetUserPropertyValue(document.Author, GetSubPropertySelectorsOrDefault(property_selectors));
                case "subclass": return GetDocumentClassPropertyValue(document.SubClass, GetSubPropertySelectorsOrDefault(property_selectors));
                // The bracket key is the attribute number, for example "{CustomProperty[1]}"; a
                // missing or non-numeric key makes int.Parse throw, and a null attribute value
                // becomes an empty string.
                case "customproperty":
                    var custom_attribute_id = WorkSiteClient.CustomAttributeNumberToId(int.Parse(property_selector.Key));
                    return Convert.ToString(document.GetAttributeValueByID(custom_attribute_id) ?? "");
                // Same as customproperty but reads the description attribute paired with that
                // number.
                case "custompropertydescription":
                    var custom_attribute_description_id = WorkSiteClient.CustomAttributeDescriptionNumberToId(int.Parse(property_selector.Key));
                    return Convert.ToString(document.GetAttributeValueByID(custom_attribute_description_id) ?? "");
                case "number": return document.Number.ToString();
                case "folder":
                    // The key selects one of the document's folders by index, and the remaining
                    // path is read from that folder, for example "{Folder[0].Workspace.Name}".
                    var parent_folder_index = int.Parse(property_selector.Key);
                    var parent_folder = document.Folders.ItemByIndex(parent_folder_index);
                    return GetFolderPropertyValue(context, parent_folder, GetSubPropertySelectorsOrDefault(property_selectors));
                // Looks up an additional property by the bracket key; a missing property gives
                // null and so an empty placeholder.
                case "additionalproperty": return document.AdditionalProperties.ItemByName(property_selector.Key)?.Value;
            }

            // Unknown names throw, which aborts the whole format in ShowBrowseDialog rather than
            // leaving an empty placeholder.
            throw new ArgumentException("Document property '" + property_selector.Name + "' is not supported");
        }

        /// <summary>
        /// Folder variant of the property getters; class, subclass and custom properties are read
        /// from the folder's profile attributes through WorkSiteClient.
        /// </summary>
        private string GetFolderPropertyValue(ILogger context, IManFolder folder, IEnumerable<ObjectPropertySelector> property_selectors)
        {
            if (folder is null)
                return null;

            var property_selector = property_selectors.First();

            switch ((property_selector.Name ?? "").ToLowerInvariant())
            {
                case "name": return folder.Name;
                case "description": return folder.Description;
                case "class":
                    var sub_property_selector = GetSubPropertySelectorsOrDefault(property_selectors).First();
                    var find_document_class_name = sub_property_selector.Name.ToLowerInvariant() == "name";

                    // Returns the class profile attribute as WorkSiteClient formats it, whatever
                    // sub-selector follows class.
                    return WorkSiteClient.GetFolderProfileAttributeValue(context, folder, imProfileAttributeID.imProfileClass);
                case "subclass":
                    var sub_property_selector_2 = GetSubPropertySelectorsOrDefault(property_selectors).First();
                    var fin_document_sub_class_name = sub_property_selector_2.Name.ToLowerInvariant() == "name";
                    
                    return WorkSiteClient.GetFolderProfileAttributeValue(context, folder, imProfileAttributeID.imProfileSubClass);
                // Folders have no custompropertydescription case, so that selector throws here.
                case "customproperty":
                    var custom_attribute_id = WorkSiteClient.CustomAttributeNumberToId(int.Parse(property_selector.Key));
                    return WorkSiteClient.GetFolderProfileAttributeValue(context, folder, custom_attribute_id);
                case "additionalproperty":
                    var additional_property = folder.AdditionalProperties.ItemByName(property_selector.Key);
                    return additional_property?.Value;
                // Continues the path on the folder's workspace, with name as the default when the
                // path ends here.
                case "workspace":
                    var workspace = folder.Workspace;
                    return GetWorkspacePropertyValue(context, workspace, GetSubPropertySelectorsOrDefault(property_selectors));
                case "objectid": return folder.FolderID.ToString();
            }

            throw new ArgumentException("Folder property '" + property_selector.Name + "' is not supported");
        }

        /// <summary>
        /// Workspace variant; profile attribute values are converted to strings, with a null
        /// attribute giving an empty string.
        /// </summary>
        private string GetWorkspacePropertyValue(ILogger context, IManWorkspace workspace, IEnumerable<ObjectPropertySelector> property_selectors)
        {
            if (workspace is null)
                return null;

            var property_selector = property_selectors.First();

            switch ((property_selector.Name ?? "").ToLowerInvariant())
            {
                case "name": return workspace.Name;
                case "description": return workspace.Description;
                case "class":
                    var sub_property_selector = GetSubPropertySelectorsOrDefault(property_selectors).First();
                    var find_document_class_name = sub_property_selector.Name.ToLowerInvariant() == "name";

                    // Returns the raw class attribute of the workspace profile whatever
                    // sub-selector follows.
                    return Convert.ToString(workspace.Profile.GetAttributeValueByID(imProfileAttributeID.imProfileClass) ?? "");
                case "subclass":
                    var sub_property_selector_2 = GetSubPropertySelectorsOrDefault(property_selectors).First();
                    var fin_document_sub_class_name = sub_property_selector_2.Name.ToLowerInvariant() == "name";

                    return Convert.ToString(workspace.Profile.GetAttributeValueByID(imProfileAttributeID.imProfileSubClass) ?? "");
                case "customproperty":
                    var custom_attribute_id = WorkSiteClient.CustomAttributeNumberToId(int.Parse(property_selector.Key));
                    return Convert.ToString(workspace.Profile.GetAttributeValueByID(custom_attribute_id) ?? "");
                case "additionalproperty":
                    var additional_property = workspace.AdditionalProperties.ItemByName(property_selector.Key);
                    return additional_property?.Value;
                // Workspaces, folders, classes and custom attribute entries support objectid;
                // documents expose number instead.
                case "objectid": return workspace.WorkspaceID.ToString();
            }

            throw new ArgumentException("Workspace property '" + property_selector.Name + "' is not supported");
        }

        /// <summary>
        /// Reads a single user field; users have no nested selectors, so only the first path
        /// segment is used.
        /// </summary>
        private string GetUserPropertyValue(IManUser user, IEnumerable<ObjectPropertySelector> property_selectors)
        {
            if (user is null)
                return null;

            var property_selector = property_selectors.First();

            switch ((property_selector.Name ?? "").ToLowerInvariant())
            {
                case "name": return user.Name;
                case "fullname": return user.FullName;
                case "domainname": return user.DomainName;
                case "email": return user.Email;
                case "email2": return user.Email2;
                case "email3": return user.Email3;
                case "email4": return user.Email4;
                case "email5": return user.Email5;
            }

            throw new ArgumentException("User property '" + property_selector.Name + "' is not supported");
        }

        /// <summary>
        /// Shared by document class and subclass selectors.
        /// </summary>
        private string GetDocumentClassPropertyValue(IManDocumentClass document_class, IEnumerable<ObjectPropertySelector> property_selectors)
        {
            if (document_class is null)
                return null;

            var property_selector = property_selectors.First();

            switch ((property_selector.Name ?? "").ToLowerInvariant())
            {
                case "name": return document_class.Name;
                case "description": return document_class.Description;
                case "objectid": return document_class.ObjectID;
            }

            throw new ArgumentException("Document class property '" + property_selector.Name + "' is not supported");
        }

        /// <summary>
        /// Reads a custom attribute list entry; parent recurses into the parent entry, so
        /// "{Parent.Parent.Name}" walks two levels up and stops with null once no parent is
        /// present.
        /// </summary>
        private string GetCustomAttributeValue(IManCustomAttribute custom_attribute, IEnumerable<ObjectPropertySelector> property_selectors)
        {
            if (custom_attribute is null)
                return null;

            var property_selector = property_selectors.First();

            switch ((property_selector.Name ?? "").ToLowerInvariant())
            {
                case "name": return custom_attribute.Name;
                case "description": return custom_attribute.Description;
                case "objectid": return custom_attribute.ObjectID;
                case "parent": return GetCustomAttributeValue(custom_attribute.Parent, GetSubPropertySelectorsOrDefault(property_selectors));
            }

            // Any other selector throws and ends the lookup with an error.
            throw new ArgumentException("Custom attribute property '" + property_selector.Name + "' is not supported");
        }
    }
}
