/*
 * Runs a slash-delimited lookup query against the Flex client and turns the first matching
 * document, folder or user into one display value. ShowBrowseDialog loads the field settings and
 * creates a client. TryParseLookupQuery splits the query into profile filters, and
 * CreateSearchParameter maps those filters to search parameters. The search asks for at most one
 * item. Each {selector} in the return format is then filled in by the Get*PropertyValue methods.
 * Dotted selectors such as owner or parent fetch more objects and recurse into them.
 * SettingDefinitions registers the settings and attaches OnBrowseSetting, which opens a folder
 * picker for the start folder setting.
 */
using PriraTor.Connectors.DocuShare.Flex.Library;
using PriraTor.Connectors.DocuShare.Flex.Library.Exceptions;
using PriraTor.Connectors.DocuShare.Flex.Library.Models;
using PriraTor.Connectors.DocuShare.Flex.UI;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace PriraTor.Connectors.DocuShare.Flex.Client.Actions
{
    /// <summary>
    /// Exposed as a browse-style field action, but it fills in one formatted line of text instead
    /// of showing a picker at lookup time.
    /// </summary>
    [ActionDescriptor("ObjectQuery", "Object Query",
                       Description = "Lookup an object's properties.")]
    class ObjectQueryLookupProvider : IKfiBrowse
    {
        /// <summary>
        /// The connector builds a new client on every lookup and every settings browse; no client
        /// is kept between calls.
        /// </summary>
        protected readonly Connector _connector;

        public ObjectQueryLookupProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// The browse handler must be attached here so that the start folder setting can open a
        /// folder picker; the setting list itself comes from Settings.SettingDefinitions.
        /// </summary>
        public virtual bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
        {
            kfi_field_settings.SettingBrowsing += OnBrowseSetting;
            return Settings.SettingDefinitions(context, kfi_field_settings);
        }

        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            // ShowBrowseDialog writes only display_values and never hidden_values, so the field
            // reports no hidden data.
            returns_hidden_data = false;
            return ActionResult.Success;
        }

        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            field_type = KfiFieldTypes.SingleLine;
            return ActionResult.Success;
        }

        /// <summary>
        /// Returns Failure when the client cannot be created, the query does not parse, no filter
        /// is searchable for the object type, or the type is unknown. On success display_values
        /// holds exactly one string.
        /// </summary>
        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings,
                                             List<string> display_values, List<string> hidden_values)
        {
            var settings = new Settings();
            settings.Load(kfi_field_settings);

            // Placeholders in the stored start folder are resolved for this context. RootFolder is
            // null when the setting was blank, and it is passed only to the document and folder
            // searches.
            var root_folder = context.ReplacePlaceholders(settings.RootFolder);

            if (!_connector.CreateClient(context, connection_settings, out var client))
            {
                return ActionResult.Failure;
            }

            if (!TryParseLookupQuery(context, settings.LookupQuery, out var object_type, out var profile_search_filters))
            {
                return ActionResult.Failure;
            }

            // A filter that the object type cannot search on comes back as null and is dropped.
            // For example, "Folder/parent.name/equals/x" parses to a ParentName filter that no
            // type accepts, so the list is empty and the call fails below.
            var search_filters = profile_search_filters.Select(x => CreateSearchParameter(object_type, x)).NonNull().ToList();
            if (search_filters.Count == 0)
            {
                context.LogDebugMessage(LogLevel.Error, $"Lookup query has no searchable filter for object type '{object_type}'");
                context.LogUserErrorMessage($"Lookup query has no searchable filter for object type '{object_type}'");
                return ActionResult.Failure;
            }

            // The type comparison ignores case, so "Document" and "DOCUMENT" take the same branch.
            switch (object_type.ToLowerInvariant())
            {
                case "document":
                    // Only the first hit is requested, and the async search is blocked on
                    // synchronously. When nothing matches, document is null and
                    // GetDocumentPropertyValue returns null for every placeholder.
                    var search_documents_result = client.SearchDocumentsAsync(search_filters, root_folder, max_items: 1).GetAwaiter().GetResult();
                    var document = search_documents_result.Value.FirstOrDefault();
                    // Every {…} in ReturnFormat is replaced, and the selector runs up to the first
                    // closing brace. For "{name} ({owner.email})", "name" gives the title and
                    // "owner.email" fetches the owner user and gives its e-mail. An unsupported
                    // property throws ArgumentException, which is not caught in this method.
                    var formatted_document_value = Regex.Replace(settings.ReturnFormat, @"\{(?<name>[^\}]+)\}", match =>
                    {
                        var nested_selectors = ParseNestedObjectPropertySelector(match.Groups["name"].Value);
                        return GetDocumentPropertyValue(context, client, document, nested_selectors);
                    });

                    // Clearing the list first makes the formatted text its only entry.
                    display_values.Clear();
                    display_values.Add(formatted_document_value);
                    return ActionResult.Success;
                case "folder":
                    var search_folders_result = client.SearchFoldersAsync(search_filters, root_folder, max_items: 1).GetAwaiter().GetResult();
                    var folder = search_folders_result.Value.FirstOrDefault();
                    var formatted_folder_value = Regex.Replace(settings.ReturnFormat, @"\{(?<name>[^\}]+)\}", match =>
                    {
                        var nested_selectors = ParseNestedObjectPropertySelector(match.Groups["name"].Value);
                        return GetFolderPropertyValue(context, client, folder, nested_selectors);
                    });

                    display_values.Clear();
                    display_values.Add(formatted_folder_value);
                    return ActionResult.Success;
                case "user":
                    // A user search is not limited by the start folder.
                    var search_users_result = client.SearchUsersAsync(search_filters, max_items: 1).GetAwaiter().GetResult();
                    var user = search_users_result.Value.FirstOrDefault();
                    var formatted_user_value = Regex.Replace(settings.ReturnFormat, @"\{(?<name>[^\}]+)\}", match =>
                    {
                        var nested_selectors = ParseNestedObjectPropertySelector(match.Groups["name"].Value);
                        return GetUserPropertyValue(user, nested_selectors);
                    });

                    display_values.Clear();
                    display_values.Add(formatted_user_value);
                    return ActionResult.Success;
                // Any object type other than document, folder or user ends here with a logged
                // error.
                default:
                    context.LogDebugMessage(LogLevel.Error, $"Object type '{object_type}' is not supported");
                    context.LogUserErrorMessage($"Object type '{object_type}' is not supported");
                    return ActionResult.Failure;
            }
        }

        /// <summary>
        /// Only the start folder setting opens a browse window. Every path except a confirmed
        /// folder selection falls through to set Cancel: another setting, a failed client, a
        /// dismissed window, or an exception.
        /// </summary>
        private void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
        {
            try
            {
                var settings = new Settings();
                settings.Load(e.ActionSettings);

                if (!_connector.CreateClient(e.Context, e.ConnectionSettings, out var client))
                {
                    e.Cancel = true;
                    return;
                }

                if (e.CurrentSetting.Id == Settings.ROOT_FOLDER)
                {
                    // The current stored value, or null when it is blank, becomes the initial
                    // selection in the browse window.
                    var root_item_selector = settings.RootFolder;
                    var presenter = new BrowseWindowPresenter(
                        new FlexBrowseWindowMediator(client, BrowseTypes.FOLDER), root_item_selector);

                    e.Context.LogDebugMessage(LogLevel.Trace, "Showing Browse Form");
                    // The folder handle is stored as the new value, and ShowBrowseDialog later
                    // runs placeholder replacement on it before using it as the search root.
                    if (DialogUtil.ShowBrowseWindow(presenter, e.Context, settings.FormPosition, out Folder return_value) == true)
                    {
                        e.NewValue = return_value.Handle;
                        e.Context.LogDebugMessage(LogLevel.Trace, $"Item returned = {return_value.Handle}");
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and shown to the user, and then the event is cancelled
                // below rather than rethrown.
                e.Context.LogException(LogLevel.Fatal, ex);
                e.Context.LogUserErrorMessage($"OnBrowseSetting Ex: {ex.Message}");
            }
            e.Cancel = true;
        }

        /// <summary>
        /// Expects Type/Field/Operator/Value, with further filters written as
        /// /Separator/Field/Operator/Value. The separator segment is thrown away whatever it says.
        /// "Document/Name/Equals/1234/and/Description/Contains/x" gives the type "Document" with
        /// the filters Name="1234" and Description="*x*". Segments are split on every '/', so a
        /// value cannot contain a slash.
        /// </summary>
        private bool TryParseLookupQuery(IContext context, string lookup_query,
            out string object_type, out List<ProfileSearchFilter> profile_search_filters)
        {
            // Turns the operator into search wildcards: contains "abc" becomes "*abc*" and
            // startswith becomes "abc*". An unknown operator throws LookupException, which the
            // loop below catches.
            string ApplyOperators(string filter_operator, string exp)
            {
                switch (filter_operator)
                {
                    case "contains":
                        return "*" + exp + "*";
                    case "startswith":
                        return exp + "*";
                    case "endswith":
                        return "*" + exp;
                    case "equals":
                        return exp;
                    default:
                        throw new LookupException(exp);
                }
            }
            // Expects a lowercased name. "custom" needs a bracketed property name, read in the
            // loop below, to say which custom property to search.
            ProfileSearchFields GetProfileField(string profile_field_name)
            {
                switch (profile_field_name)
                {
                    case "name":
                        return ProfileSearchFields.Name;
                    case "parent.name":
                        return ProfileSearchFields.ParentName;
                    case "description":
                        return ProfileSearchFields.Description;
                    case "custom":
                        return ProfileSearchFields.CustomProperty;
                    case "handle":
                        return ProfileSearchFields.ObjectHandle;
                    default:
                        throw new LookupException(profile_field_name);
                }
            }

            object_type = null;
            profile_search_filters = null;
            // The queue is built before the blank check, so the check must still run before the
            // first Dequeue.
            var lookup_query_parts = new Queue<string>(lookup_query.NonNull().Split('/'));

            if (string.IsNullOrWhiteSpace(lookup_query))
            {
                context.LogDebugMessage(LogLevel.Error, "Lookup query cannot be blank");
                context.LogUserErrorMessage("Lookup query cannot be blank");
                return false;
            }

            // The first segment is the object type and is not validated here. An unknown type is
            // rejected later in ShowBrowseDialog.
            object_type = lookup_query_parts.Dequeue();
            profile_search_filters = new List<ProfileSearchFilter>();
            do
            {
                // From the second filter on, one separator segment is dropped before the filter's
                // three parts are read.
                if (profile_search_filters.Count > 0)
                {
                    lookup_query_parts.Dequeue();
                }

                // Every filter needs a field, an operator and a value. "Document/Name/Equals"
                // fails with filter 1 finding 2 parts. "Document/Name/Equals/1/and" drops "and"
                // and then fails with filter 2 finding 0 parts.
                if (lookup_query_parts.Count() < 3)
                {
                    context.LogDebugMessage(LogLevel.Error, $"Profile search filter {profile_search_filters.Count + 1} is not valid, expecting 3 parts but found {lookup_query_parts.Count()}");
                    context.LogUserErrorMessage($"Profile search filter {profile_search_filters.Count + 1} is not valid, expecting 3 parts but found {lookup_query_parts.Count()}");
                    return false;
                }

                string property = null;
                string profile_field_name = lookup_query_parts.Dequeue();
                string profile_field_filter = lookup_query_parts.Dequeue();
                // Placeholders in the value are resolved before the operator adds its wildcards.
                string profile_field_value = context.ReplacePlaceholders(lookup_query_parts.Dequeue());

                // "Custom[Invoice]" splits into "Custom", "Invoice" and an empty string, which
                // gives the field "Custom" with the property "Invoice". A bracket on any other
                // field also sets property, but only custom searches read it.
                if (profile_field_name.Contains('[') && profile_field_name.Contains(']'))
                {
                    var name_parts = profile_field_name.Split('[', ']');
                    profile_field_name = name_parts.ElementAt(0);
                    property = name_parts.ElementAt(1);
                }

                ProfileSearchFields profile_field;
                try
                {
                    // Field names are matched without regard to case. An unknown field makes the
                    // whole query fail rather than being skipped.
                    profile_field = GetProfileField(profile_field_name.ToLowerInvariant());
                }
                catch (LookupException)
                {
                    context.LogDebugMessage(LogLevel.Error, $"Profile field '{profile_field_name}' is not supported");
                    context.LogUserErrorMessage($"Profile field '{profile_field_name}' is not supported");
                    return false;
                }

                try
                {
                    profile_field_value = ApplyOperators(profile_field_filter.ToLowerInvariant(), profile_field_value);
                }
                catch (LookupException)
                {
                    context.LogDebugMessage(LogLevel.Error, $"Profile filter operator '{profile_field_filter}' is not supported");
                    context.LogUserErrorMessage($"Profile filter operator '{profile_field_filter}' is not supported");
                    return false;
                }

                var profile_search_filter = new ProfileSearchFilter(profile_field, profile_field_value, property);
                profile_search_filters.Add(profile_search_filter);

            } while (lookup_query_parts.Count() > 0);

            // Reached only when every filter parsed, so the list holds at least one filter.
            return true;
        }

        /// <summary>
        /// Returns null when the field is not searchable for the object type or the value is null
        /// or empty. Folders and documents accept name, description, handle and custom, while users
        /// accept name and handle. ParentName is accepted by no type. The mapping is name to Title,
        /// description to Summary, handle to Handle, and custom to Custom with its property name.
        /// </summary>
        internal static SearchParameter CreateSearchParameter(string filter_type, ProfileSearchFilter filter)
        {
            string value_to_search = null;

            switch (filter_type.ToLowerInvariant())
            {
                case "folder":
                case "document":
                    switch (filter.Field)
                    {
                        case ProfileSearchFields.Name:
                        case ProfileSearchFields.Description:
                        case ProfileSearchFields.ObjectHandle:
                        case ProfileSearchFields.CustomProperty:
                            value_to_search = filter.Value;
                            break;
                    }
                    break;
                case "user":
                    switch (filter.Field)
                    {
                        case ProfileSearchFields.Name:
                        case ProfileSearchFields.ObjectHandle:
                            value_to_search = filter.Value;
                            break;
                    }
                    break;
                default:
                    break;
            }

            // An empty value with the equals operator gives no parameter, but contains on an empty
            // value gives "**", which is kept.
            if (!String.IsNullOrEmpty(value_to_search))
            {
                switch (filter.Field)
                {
                    case ProfileSearchFields.Name:
                        return new SearchParameter()
                        {
                            SearchType = SearchTypes.Title,
                            Term = value_to_search
                        };
                    case ProfileSearchFields.CustomProperty:
                        return new SearchParameter()
                        {
                            SearchType = SearchTypes.Custom,
                            Term = value_to_search,
                            Property = filter.Property
                        };
                    case ProfileSearchFields.ObjectHandle:
                        return new SearchParameter()
                        {
                            SearchType = SearchTypes.Handle,
                            Term = value_to_search
                        };
                    case ProfileSearchFields.Description:
                        return new SearchParameter()
                        {
                            SearchType = SearchTypes.Summary,
                            Term = value_to_search
                        };
                }
            }

            return null;
        }

        private enum AttributeSearchType
        {
            Name,
            Description
        }

        /// <summary>
        /// Holds one snapshot of the field's settings. The key constants are shared by the setting
        /// definitions, Load, and the browse handler's setting check.
        /// </summary>
        private class Settings
        {
            public const string FORM_POSITION = "FormPosition";
            public const string ROOT_FOLDER = "RootFolder";
            public const string LOOKUP_QUERY = "LookupQuery";
            public const string RETURN_FORMAT = "ReturnFormat";

            public ISetting FormPosition { get; private set; }
            public string RootFolder { get; private set; }
            public string LookupQuery { get; private set; }
            public string ReturnFormat { get; private set; }

            public void Load(ISettings action_settings)
            {
#pragma warning disable RECS0017 // Possible compare of value type with 'null'
                FormPosition = action_settings[FORM_POSITION];
                var root_item_selector = action_settings[ROOT_FOLDER].Value;
                // A blank start folder becomes null so that the searches receive null rather than
                // an empty string.
                RootFolder = string.IsNullOrEmpty(root_item_selector) ? null : root_item_selector;
                LookupQuery = action_settings[LOOKUP_QUERY].Value;
                ReturnFormat = action_settings[RETURN_FORMAT].Value;
#pragma warning restore RECS0017 // Possible compare of value type with 'null'
            }

            /// <summary>
            /// Registers the start folder browse setting and the lookup query and return format
            /// text settings, with no validation on either text setting.
            /// </summary>
            public static bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
            {
                kfi_field_settings.AddBrowseSetting(setting_id: ROOT_FOLDER, display_name: "Start at folder",
                    description: "Select the folder to start at when browsing for a document or folder",
                    buttons: ConnectorBrowseButtons.Ok, edit_mode: ConnectorEditModes.SingleSelect);

                kfi_field_settings.AddTextSetting(setting_id: LOOKUP_QUERY, display_name: "Lookup Query",
                    description: "Specify the search query used to retrieve the desired metadata. Queries must be in the following " +
                    "format: ObjectType/SearchField/FilterOperator/SearchValue eg: Document/Name/Equals/1234 (Document Type must be one of Document, Folder, User, or Workspace)",
                    validations: ConnectorTextBoxValidations.None);

                kfi_field_settings.AddTextSetting(setting_id: RETURN_FORMAT, display_name: "Return Format",
                    description: "Specify the return text format, including placeholders to be used to retrieve the query lookup value. eg: {Description}",
                    validations: ConnectorTextBoxValidations.None);

                return true;
            }
        }

        /// <summary>
        /// ParentName is produced by parsing "parent.name", but CreateSearchParameter never maps
        /// it, so such a filter is always dropped.
        /// </summary>
        internal enum ProfileSearchFields
        {
            Name,
            Description,
            ObjectHandle,
            CustomProperty,
            ParentName
        }

        /// <summary>
        /// One parsed query filter. Value already carries the wildcards added by its operator, and
        /// Property is set only when the field name had brackets.
        /// </summary>
        internal class ProfileSearchFilter
        {
            public ProfileSearchFilter(ProfileSearchFields field, string value, string property = null)
            {
                Field = field;
                Value = value;
                Property = property;
            }

            public ProfileSearchFields Field { get; }
            public string Property { get; }
            public string Value { get; }
        }

        /// <summary>
        /// One dotted segment of a placeholder. Name is the text before any bracket and Key is the
        /// text inside it.
        /// </summary>
        internal struct ObjectPropertySelector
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
        /// "owner.email" gives ("owner", null) and then ("email", null); "parent[x].name" gives
        /// ("parent", "x") and then ("name", null). The result is lazy, so it is split again each
        /// time it is enumerated.
        /// </summary>
        private static IEnumerable<ObjectPropertySelector> ParseNestedObjectPropertySelector(string input_value)
        {
            return input_value.Split('.').Select(part =>
            {
                if (part.Contains('[') && part.Contains(']'))
                {
                    var name_parts = part.Split('[', ']');
                    return new ObjectPropertySelector(name_parts.ElementAt(0), name_parts.ElementAt(1));
                }
                else
                {
                    return new ObjectPropertySelector(part, null);
                }
            });
        }

        /// <summary>
        /// Drops the selector that has just been used. When none remain it falls back to "name", so
        /// "{parent}" gives the parent folder's title and "{owner}" gives the owner's full name.
        /// </summary>
        private static IEnumerable<ObjectPropertySelector> GetSubPropertySelectorsOrDefault(IEnumerable<ObjectPropertySelector> property_selectors)
        {
            property_selectors = property_selectors.Skip(1);
            return property_selectors.Any() ? property_selectors : (new[] { new ObjectPropertySelector("name", null) });
        }

        /// <summary>
        /// Returns null for a null document. Otherwise it switches, ignoring case, on the first
        /// selector only. Owner and parent fetch another object and pass the remaining selectors
        /// on. A failed fetch gives null, and an unknown name throws ArgumentException.
        /// </summary>
        private string GetDocumentPropertyValue(IContextBase context, IFlexClient client, Document document,
            IEnumerable<ObjectPropertySelector> property_selectors)
        {
            if (document is null)
            {
                return null;
            }

            var property_selector = property_selectors.First();
            switch (property_selector.Name.ToLowerInvariant())
            {
                case "name":
                    return document.Displayable.Title;
                case "description":
                    return document.Displayable.Description;
                case "summary":
                    return document.Displayable.Summary;
                case "handle":
                    return document.Handle;
                case "author":
                    return document.Author;
                case "owner":
                    // The owner reference is passed through with a null-conditional access, and
                    // the owner record is fetched synchronously before the rest of the selector
                    // chain is applied to that user.
                    var user_result = client.GetObjectInfoAsync<User>(document.Owned?.Owner).GetAwaiter().GetResult();
                    if (!user_result.Success)
                    {
                        return null;
                    }

                    return GetUserPropertyValue(user_result.Value, GetSubPropertySelectorsOrDefault(property_selectors));
                case "parent":
                    // The parent folder is fetched synchronously, so "{parent.parent.name}" walks
                    // two levels up through GetFolderPropertyValue.
                    var parent_result = client.GetObjectInfoAsync<Folder>(document.Containable.Parent).GetAwaiter().GetResult();
                    if (!parent_result.Success)
                    {
                        return null;
                    }

                    return GetFolderPropertyValue(context, client, parent_result.Value, GetSubPropertySelectorsOrDefault(property_selectors));
                default:
                    throw new ArgumentException($"Document property '{property_selector.Name}' is not supported");
            }
        }

        /// <summary>
        /// Works like the document version but has no owner or author. Each "parent" step costs one
        /// more request before recursing with the remaining selectors.
        /// </summary>
        private string GetFolderPropertyValue(IContextBase context, IFlexClient client, Folder folder,
            IEnumerable<ObjectPropertySelector> property_selectors)
        {
            if (folder is null)
            {
                return null;
            }

            var property_selector = property_selectors.First();
            switch (property_selector.Name.ToLowerInvariant())
            {
                case "name":
                    return folder.Displayable.Title;
                case "description":
                    return folder.Displayable.Description;
                case "summary":
                    return folder.Displayable.Summary;
                case "handle":
                    return folder.Handle;
                case "parent":
                    var folder_result = client.GetObjectInfoAsync<Folder>(folder.Containable.Parent).GetAwaiter().GetResult();
                    if (!folder_result.Success)
                    {
                        return null;
                    }

                    return GetFolderPropertyValue(context, client, folder_result.Value, GetSubPropertySelectorsOrDefault(property_selectors));
                default:
                    throw new ArgumentException($"Folder property '{property_selector.Name}' is not supported");
            }
        }

        /// <summary>
        /// Only the first selector is read and the rest are ignored, so "email.x" still returns the
        /// e-mail. "name" and "fullname" both join the given and family names with one space.
        /// </summary>
        private string GetUserPropertyValue(User user, IEnumerable<ObjectPropertySelector> property_selectors)
        {
            if (user is null)
            {
                return null;
            }

            var property_selector = property_selectors.First();
            switch (property_selector.Name.ToLowerInvariant())
            {
                case "userid":
                case "handle":
                    return user.Handle;
                case "firstname":
                    return user.GivenName;
                case "name":
                case "fullname":
                    return user.GivenName + " " + user.FamilyName;
                case "lastname":
                    return user.FamilyName;
                case "email":
                    return user.EmailAddress;
                default:
                    throw new ArgumentException($"User property '{property_selector.Name}' is not supported");
            }
        }
    }
}
