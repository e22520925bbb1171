/*
 * Implements the DocuShare upload action: it describes the fields a user fills in for an upload,
 * adds custom fields read from the server's class schema, and performs the upload itself. The
 * nested Settings class defines the field names and field type names, supplies the built-in field
 * list, and turns a filled-in field set into a parent path, an object type and a
 * CreateDocumentOptions. UploadDocumentAsync reads those settings first and then opens a
 * connection through the connector. The parent path picks the action: a trailing modifier token
 * with a handle number creates, appends, prepends or replaces against an existing object, while a
 * path starting with a backslash is walked, creating missing collections, before a new file is
 * added. Both server-facing methods dispose the connection in a finally block and turn any
 * exception into an error ActionResult.
 */
using PriraTor.Connectors.DocuShare.Common;
using PriraTor.Connectors.DocuShare.Library;
using PriraTor.Connectors.DocuShare.Library.Models;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Upload;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.DocuShare.Service.Actions
{
    /// <summary>
    /// Exposes this provider as the UploadDocument action; the connector passed in is used only to
    /// open connections for the server-facing methods.
    /// </summary>
    [ActionDescriptor("UploadDocument", "Upload Document", Description = "Upload a new document or revision.")]
    class UploadDocumentProvider : IUpload
    {
        /// <summary>
        /// Source of connections; each server-facing call opens its own connection and disposes it
        /// before returning.
        /// </summary>
        readonly Connector _connector;

        public UploadDocumentProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Needs no upload settings, so it reports success without reading either argument.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings upload_settings)
        {
            return true;
        }

        public async Task<ActionResult> GetBuiltinUploadFieldsAsync(
            IContext context,
            ISettings connection_settings,
            ClientAuthorisation client_authorisation,
            ISettings upload_settings,
            IFieldSetDefinition upload_field_set,
            CancellationToken cancellation_token)
        {
            // Delegates to Settings so that the built-in field list sits next to the constants and
            // accessors that read those fields back at upload time.
            return Settings.GetBuiltinUploadFields(context, connection_settings, upload_settings, upload_field_set);
        }

        public async Task<ActionResult> GetCustomUploadFieldsAsync(
            IContext context,
            ISettings connection_settings,
            ClientAuthorisation client_authorisation,
            ISettings upload_settings,
            IFieldSet current_field_set,
            ICustomFields custom_fields,
            CancellationToken cancellation_token)
        {
            IPooledConnection connection = null;

            // Get object type we're recursing
            var object_type_field = current_field_set.Fields.Where(x => x.Name == Settings.FIELD_NAME_TYPE).First();
            // The Object Type chosen by the user decides which server class's properties are
            // listed; a null value falls back to an empty type name.
            string object_type = object_type_field?.Value ?? "";

            // The server names the document class File, so Document becomes File, while any other
            // value passes through unchanged.
            if (object_type == "Document")
                object_type = "File";

            try {
                context.LogDebugMessage(LogLevel.Debug, "Loading output settings");

                // On logon failure an error is returned straight away; the finally block still
                // runs and disposes the connection if one was assigned.
                if (_connector.CreateConnection(context,
                    connection_settings, out connection) != StatusCodes.Success) {
                    context.LogDebugMessage(LogLevel.Error, "Error logging on");
                    return new ActionResult(StatusCodes.Error, "Error logging on");
                }

                var service = connection.Instance;

                // Asks the server for the property schema of that class; a failed lookup is
                // reported as NotFound rather than as Error.
                var class_schema_result = service.GetClassProperties(object_type);
                if (class_schema_result.Success) {
                    // System properties are left out, so only properties that are not marked
                    // System become custom fields.
                    var schemas = class_schema_result.Value
                        .Where(x => x.System == false);

                    foreach (var schema in schemas) {
                        // The server type and length of each property become the field's selected
                        // type and length; its Required flag becomes ValueRequiredTypes.Required,
                        // and otherwise None.
                        var (field_type, length) = SchemaFieldType(schema);
                        var required = schema.Required 
                            ? ValueRequiredTypes.Required 
                            : ValueRequiredTypes.None;

                        // Each custom field offers the full FIELD_TYPES list with the mapped type
                        // preselected and an empty default; the length goes in the same slot that
                        // built-in fields fill with 256, 128 or 1024.
                        custom_fields.AddField(
                            schema.Name,
                            "",
                            false,
                            Settings.FIELD_TYPES,
                            field_type,
                            0,
                            length,
                            required);
                        context.LogDebugMessage(LogLevel.Debug, "Added custom field: " + schema.Name);
                    }

                    return new ActionResult(StatusCodes.Success);
                } else {
                    return new ActionResult(StatusCodes.NotFound, "No Custom upload fields founds");
                }

            } catch (Exception ex) {
                // Exceptions are logged and their message is returned as an error result, so the
                // caller gets an ActionResult instead of the exception.
                context.LogException(LogLevel.Exception, ex, false);
                return new ActionResult(StatusCodes.Error, ex.Message);
            } finally {
                // The null check covers an exception thrown before a connection was assigned.
                connection?.Dispose();
            }
        }

        /// <summary>
        /// Maps a server property type name, compared in lower case, to one of the FIELD_TYPE names
        /// and passes its length through, using 0 when the schema gives none; for example Type
        /// Integer with no length gives (Integer, 0).
        /// </summary>
        internal static (string field_type, int length) SchemaFieldType(PropSchema schema)
        {
            switch (schema.Type.ToLower()) {
                case "boolean": return (Settings.FIELD_TYPE_BOOLEAN, schema.Length ?? 0);
                case "currency": return (Settings.FIELD_TYPE_CURRENCY, schema.Length ?? 0);
                case "date": return (Settings.FIELD_TYPE_DATE, schema.Length ?? 0);
                case "email": return (Settings.FIELD_TYPE_EMAIL, schema.Length ?? 0);
                case "float": return (Settings.FIELD_TYPE_FLOAT, schema.Length ?? 0);
                case "integer": return (Settings.FIELD_TYPE_INTEGER, schema.Length ?? 0);
                case "menu": return (Settings.FIELD_TYPE_MENU, schema.Length ?? 0);
                case "string": return (Settings.FIELD_TYPE_STRING, schema.Length ?? 0);
                case "text": return (Settings.FIELD_TYPE_STRING, schema.Length ?? 0);     // Seems to come out as a text field type
                case "url": return (Settings.FIELD_TYPE_URL, schema.Length ?? 0);
            }
            // Any type not listed above falls back to String, so an unfamiliar server type still
            // yields a usable field rather than an error.
            return (Settings.FIELD_TYPE_STRING, schema.Length ?? 0);
        }

        /// <summary>
        /// Settings and options are loaded before logon, so an unknown custom field type throws and
        /// is returned as an error without a connection being opened.
        /// </summary>
        public async Task<ActionResult> UploadDocumentAsync(
            IContext context,
            ISettings connection_settings,
            ClientAuthorisation client_authorisation,
            ISettings upload_settings,
            IFieldSet upload_field_set,
            string document_path,
            string index_file_path,
            IDocumentReferenceCollection document_references,
            CancellationToken cancellation_token)
        {
            IPooledConnection connection = null;

            try {
                // Starts as a failure, so a modifier token that matches none of the switch cases
                // leaves this result and the action reports that the upload failed.
                var create_document_result = WebClientResult<string>.Error("Document Upload failed");

                var settings = new Settings(upload_settings, upload_field_set);
                var options = settings.LoadUploadOptions();

                if (_connector.CreateConnection(context, connection_settings, out connection) != StatusCodes.Success) {
                    context.LogDebugMessage(LogLevel.Error, "Error logging on");
                    return new ActionResult(StatusCodes.Error, "Error logging on");
                }

                var service = connection.Instance;

                // Joins the modifier tokens into a regex alternation; they are inserted as they
                // stand, so each token is read as regex text.
                string modifiers = string.Join("|", UploadModifiers.Tokens);

                // Matches a parent value that ends in space, dash, token, space and digits; for
                // example Reports -<token> 42 puts the token in group 1 and 42 in group 2, and the
                // leading .* accepts any text before that.
                Match parent_is_modifier = Regex.Match(settings.ParentPath, @".* -(" + modifiers + @") (\d+)$");
                if (parent_is_modifier.Success) {

                    var ending_type = parent_is_modifier.Groups[1].Value;
                    // The \d+ group guarantees digits, but a run too long for an int makes
                    // int.Parse throw OverflowException, which the outer catch returns as an
                    // error.
                    var handle_num = int.Parse(parent_is_modifier.Groups[2].Value);
                    var handle = "";

                    // The token is lower-cased before it is compared with the UploadModifiers
                    // constants; a token with no case here makes no server call and keeps the
                    // initial failed result.
                    switch (ending_type.ToLower()) {
                        case UploadModifiers.CF:
                            context.LogDebugMessage(LogLevel.Debug, "Creating file on DocuShare server");
                            // CF builds the target from the collection type, whose default is
                            // Collection, so 42 gives Collection-42; the new file inside it gets
                            // the chosen object type.
                            handle = BuildObjectHandle(settings.CollectionType, handle_num);
                            create_document_result = service.CreateFile(handle, document_path, settings.ObjectType, options);

                            var _ = create_document_result.Value;
                            context.LogDebugMessage(LogLevel.Debug, $"Create file success = {create_document_result.Success}");
                            break;
                        case UploadModifiers.AF:
                            context.LogDebugMessage(LogLevel.Debug, "Appending file on DocuShare server");
                            // AF, PF and RF address an existing object by its own type, so
                            // Document with 42 becomes File-42; these three also pass the document
                            // tools service taken from the context.
                            handle = BuildObjectHandle(settings.ObjectType, handle_num);
                            create_document_result = service.AppendFile(context.GetService<IDocumentToolsBase>(), handle, document_path, options);
                            context.LogDebugMessage(LogLevel.Debug, $"Append file success = {create_document_result.Success}");
                            break;
                        case UploadModifiers.PF:
                            context.LogDebugMessage(LogLevel.Debug, "Prepending file on DocuShare server");
                            handle = BuildObjectHandle(settings.ObjectType, handle_num);
                            create_document_result = service.PrependFile(context.GetService<IDocumentToolsBase>(), handle, document_path, options);
                            context.LogDebugMessage(LogLevel.Debug, $"Prepend file success = {create_document_result.Success}");
                            break;
                        case UploadModifiers.RF:
                            context.LogDebugMessage(LogLevel.Debug, "Replacing file on DocuShare server");
                            handle = BuildObjectHandle(settings.ObjectType, handle_num);
                            create_document_result = service.ReplaceFile(context.GetService<IDocumentToolsBase>(), handle, document_path, options);
                            context.LogDebugMessage(LogLevel.Debug, $"Replace file success = {create_document_result.Success}");
                            break;
                    }

                } else if (settings.ParentPath.StartsWith(@"\")) {
                    // Upload to a repository path
                    context.LogDebugMessage(LogLevel.Debug, "Building upload path: " + settings.ParentPath);
                    // A leading backslash means a collection path walked from the server root;
                    // missing collections below the first level are created with the chosen
                    // collection type, and the file is then created in the last one.
                    var path_handle = BuildUploadPath(service, settings.ParentPath, settings.CollectionType, context);
                    context.LogDebugMessage(LogLevel.Debug, "Creating file on DocuShare server");
                    create_document_result = service.CreateFile(path_handle, document_path, settings.ObjectType, options);

                    var _ = create_document_result.Value;
                    context.LogDebugMessage(LogLevel.Debug, $"Create file success = {create_document_result.Success}");
                } else {
                    // Neither a modifier suffix nor a leading backslash was found; the catch below
                    // turns this into an error result with this text as its message.
                    throw new Exception("Invalid DocuShare Folder/File argument syntax");
                }

                // Only the result of the chosen server call decides success; on failure, its error
                // message is appended to the returned text.
                if (create_document_result.Success) {
                    return new ActionResult(StatusCodes.Success);
                } else {
                    return new ActionResult(StatusCodes.Error, "Document Upload failed - " + create_document_result.ErrorMessage);
                }

            } catch (Exception ex) {
                context.LogException(LogLevel.Exception, ex, false);
                return new ActionResult(StatusCodes.Error, ex.Message);
            } finally {
                connection?.Dispose();
            }
        }

        /// <summary>
        /// Turns a type name and a number into a handle of the form Type-number; every DOCUMENT in
        /// any letter case is replaced, so (document, 7) gives File-7 and (Collection, 7) gives
        /// Collection-7.
        /// </summary>
        static string BuildObjectHandle(string object_type, int handle_num)
        {
            // DS doesn't accept "Document" - accepts "File" instead
            object_type = Regex.Replace(object_type, "DOCUMENT", "File", RegexOptions.IgnoreCase);
            return $"{object_type}-{handle_num}";
        }
        
        /// <summary>
        /// Walks a backslash-separated path one segment at a time from the Server root handle and
        /// returns the handle of the last segment. Each segment is matched against the child
        /// collections of the current collection by title, ignoring case. Example: for
        /// \Projects\Reports, with Projects present and Reports absent, it finds the Projects
        /// handle, creates Reports under it and returns the new handle.
        /// </summary>
        static string BuildUploadPath(IWebClient client, string collection_path, string collection_type, IContext context)
        {
            var current_collection_handle = "Server";

            // RemoveEmptyEntries drops the empty pieces left by leading, trailing or doubled
            // backslashes; if no segments remain, the loop never runs and Server itself is
            // returned.
            var collections_to_build =
                collection_path
                    .Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries)
                    .Trim()
                    .RemoveEmptyValues();

            foreach (var collection in collections_to_build) {
                context.LogDebugMessage(LogLevel.Debug, $"Getting contents of  " + current_collection_handle);
                var children_of_current_result = client.GetCollectionChildren(current_collection_handle);
                if (!children_of_current_result.Success) {
                    throw new Exception($"Failed to load children of parent collection '{current_collection_handle}'");
                }

                bool found_matching_sub_collection = false;
                foreach (var child in children_of_current_result.Value) {
                    // Only collections count as a match, so a document with the same title is
                    // ignored; when several collections share the title, the first one listed
                    // wins.
                    if (child.IsCollection && string.Compare(collection, child.Title, true) == 0) {
                        found_matching_sub_collection = true;
                        current_collection_handle = child.Handle;
                        break;
                    }
                }
                if (!found_matching_sub_collection) {
                    // The first segment must already exist: nothing is created directly under
                    // Server, and a missing top-level collection throws instead.
                    if (current_collection_handle == "Server")
                        throw new Exception("Root collection in upload path doesn't exist!");

                    // We're building
                    context.LogDebugMessage(LogLevel.Debug, $"Creating new collection '{collection}'");
                    // The new collection gets the collection type given by the user, and its
                    // returned handle becomes the parent under which the next segment is looked
                    // up.
                    var new_collection_result = client.CreateCollection(current_collection_handle, collection, collection_type);
                    if (new_collection_result.Success) {
                        current_collection_handle = new_collection_result.Value;
                        context.LogDebugMessage(LogLevel.Debug, $"Created collection. Handle = {current_collection_handle}");
                    } else {
                        throw new Exception($"Unable to create collection '{collection}'!");
                    }
                }
            }

            return current_collection_handle;
        }

        /// <summary>
        /// Reads an upload field set by field name and turns it into values for the upload;
        /// GetBuiltinUploadFields registers the fields under these same constants, so reads and
        /// registration use matching names.
        /// </summary>
        internal class Settings
        {
            internal const string FIELD_NAME_PARENT = "DocuShare Folder/File";
            internal const string FIELD_NAME_TYPE = "Object Type";
            internal const string FIELD_NAME_TITLE = "Title";
            internal const string FIELD_NAME_AUTHOR = "Author";
            internal const string FIELD_NAME_COMMENT = "Comment";
            internal const string FIELD_NAME_DESCRIPTION = "Description";
            internal const string FIELD_NAME_KEYWORDS = "Keywords";
            internal const string FIELD_NAME_SUMMARY = "Summary";
            internal const string FIELD_NAME_COLLECTION_TYPE = "Collection Type";

            internal const string FIELD_TYPE_STRING = "String";
            internal const string FIELD_TYPE_BOOLEAN = "Boolean";
            internal const string FIELD_TYPE_CURRENCY = "Currency";
            internal const string FIELD_TYPE_DATE = "Date";
            internal const string FIELD_TYPE_EMAIL = "Email";
            internal const string FIELD_TYPE_FLOAT = "Float";
            internal const string FIELD_TYPE_INTEGER = "Integer";
            internal const string FIELD_TYPE_MENU = "Menu";
            internal const string FIELD_TYPE_URL = "URL";

            /// <summary>
            /// Type names offered for fields; PropertyTypeFromString has a case for each of them,
            /// and a name added here without a matching case there makes uploads with that type
            /// throw.
            /// </summary>
            internal static readonly string[] FIELD_TYPES =
                {
                FIELD_TYPE_STRING,
                FIELD_TYPE_BOOLEAN,
                FIELD_TYPE_CURRENCY,
                FIELD_TYPE_DATE,
                FIELD_TYPE_EMAIL,
                FIELD_TYPE_FLOAT,
                FIELD_TYPE_INTEGER,
                FIELD_TYPE_MENU,
                FIELD_TYPE_URL
                };

            /// <summary>
            /// Built-in fields offer only String.
            /// </summary>
            internal static readonly string[] SYSTEM_FIELD_TYPES =
            {
                FIELD_TYPE_STRING
            };

            internal const string DOCUMENT_TYPE_NAME = "Document";
            internal const string COLLECTION_TYPE_NAME = "Collection";

            public IFieldSet ActionFieldSet { get; }

            /// <summary>
            /// Trimmed so that surrounding spaces break neither the trailing-number regex, which is
            /// anchored with $, nor the leading-backslash check; a blank value gives an empty
            /// string.
            /// </summary>
            public string ParentPath {
                get { return GetFieldValue(FIELD_NAME_PARENT, "").Trim(); }
            }

            public string ObjectType {
                get { return GetFieldValue(FIELD_NAME_TYPE); }
            }

            public string Title {
                get { return GetFieldValue(FIELD_NAME_TITLE); }
            }

            public string Author {
                get { return GetFieldValue(FIELD_NAME_AUTHOR); }
            }

            public string Comment {
                get { return GetFieldValue(FIELD_NAME_COMMENT); }
            }

            public string Description {
                get { return GetFieldValue(FIELD_NAME_DESCRIPTION); }
            }

            public string Keywords {
                get { return GetFieldValue(FIELD_NAME_KEYWORDS); }
            }

            public string Summary {
                get { return GetFieldValue(FIELD_NAME_SUMMARY); }
            }

            /// <summary>
            /// Falls back to Collection when blank; it supplies the type for the CF handle and for
            /// collections created along a path.
            /// </summary>
            public string CollectionType {
                get { return GetFieldValue(FIELD_NAME_COLLECTION_TYPE, COLLECTION_TYPE_NAME); }
            }

            /// <summary>
            /// One entry per custom field, with its name, its value and the property type for its
            /// selected type name; an unknown type name throws when the list is built.
            /// </summary>
            public List<CustomPropertyValue> CustomProperties {
                get {
                    var custom_fields = from field in ActionFieldSet.CustomFields
                                        select new CustomPropertyValue()
                                        {
                                            PropertyName = field.Name,
                                            PropertyType = PropertyTypeFromString(field.SelectedType),
                                            PropertyValue = field.Value
                                        };

                    return custom_fields.ToList();
                }
            }

            public Settings(ISettings action_settings, IFieldSet action_field_set)
            {
                ActionFieldSet = action_field_set;
            }

            /// <summary>
            /// Blank built-in values become null instead of empty strings, and custom properties
            /// with empty values are dropped, so only filled-in fields carry values in the options.
            /// </summary>
            public CreateDocumentOptions LoadUploadOptions()
            {
                return new CreateDocumentOptions()
                {
                    Title = !string.IsNullOrEmpty(Title) ? Title : null,
                    Author = !string.IsNullOrEmpty(Author) ? Author : null,
                    Comment = !string.IsNullOrEmpty(Comment) ? Comment : null,
                    Description = !string.IsNullOrEmpty(Description) ? Description : null,
                    Keywords = !string.IsNullOrEmpty(Keywords) ? Keywords : null,
                    Summary = !string.IsNullOrEmpty(Summary) ? Summary : null,
                    CustomProperties = CustomProperties.Where(x => !string.IsNullOrEmpty(x.PropertyValue)).ToArray()
                };
            }

            /// <summary>
            /// Looks a field up by name and treats a null or empty value as missing; for example, a
            /// blank Collection Type read through CollectionType gives Collection.
            /// </summary>
            string GetFieldValue(string field_name, string default_value = "")
            {
                var value = ActionFieldSet.Fields[field_name].Value;
                if (string.IsNullOrEmpty(value))
                    value = default_value;
                return value;
            }

            /// <summary>
            /// Compares exactly, with case, against the FIELD_TYPE names; any other name, including
            /// one cased differently, throws with that name in the message.
            /// </summary>
            static PropertyTypes PropertyTypeFromString(string field_type_name)
            {
                switch (field_type_name) {
                    case FIELD_TYPE_BOOLEAN: return PropertyTypes.Boolean;
                    case FIELD_TYPE_CURRENCY: return PropertyTypes.Currency;
                    case FIELD_TYPE_DATE: return PropertyTypes.Date;
                    case FIELD_TYPE_EMAIL: return PropertyTypes.Email;
                    case FIELD_TYPE_FLOAT: return PropertyTypes.Float;
                    case FIELD_TYPE_INTEGER: return PropertyTypes.Integer;
                    case FIELD_TYPE_MENU: return PropertyTypes.Menu;
                    case FIELD_TYPE_STRING: return PropertyTypes.String;
                    case FIELD_TYPE_URL: return PropertyTypes.Url;
                }
                throw new Exception("Unknown field type - " + field_type_name);
            }

            /// <summary>
            /// Static counterpart of the provider's SettingDefinitions, which also reports success
            /// with nothing to define.
            /// </summary>
            public static bool SettingDefinitions(IContext context, ISettings upload_settings)
            {
                return true;
            }

            /// <summary>
            /// Describes the fields offered for an upload, and lets users add fields with any name
            /// and any of the FIELD_TYPES.
            /// </summary>
            public static ActionResult GetBuiltinUploadFields(IContext context,
                ISettings connection_settings, ISettings upload_settings,
                IFieldSetDefinition upload_field_set)
            {
                // Allow the caller to enter any parameter for the fields
                upload_field_set.AvailableFieldTypes = FIELD_TYPES;
                upload_field_set.AllowArbitraryFieldNameEntry = true;

                // Folder/File and Object Type are the two fields added with true as the third
                // argument and flagged both Required and PromptRequired; UploadDocumentAsync uses
                // them to find its target.
                upload_field_set.AddField(FIELD_NAME_PARENT, "", true, SYSTEM_FIELD_TYPES,
                    FIELD_TYPE_STRING, 0, 0,
                    ValueRequiredTypes.Required | ValueRequiredTypes.PromptRequired);
                // Object Type defaults to Document, which BuildObjectHandle and the schema lookup
                // both turn into File.
                upload_field_set.AddField(FIELD_NAME_TYPE, DOCUMENT_TYPE_NAME, true, SYSTEM_FIELD_TYPES,
                    FIELD_TYPE_STRING, 0, 0,
                    ValueRequiredTypes.Required | ValueRequiredTypes.PromptRequired);
                // Title is the only other required field; its 256, like the 128 and 1024 below,
                // fills the same argument slot that custom fields fill with the schema length.
                upload_field_set.AddField(FIELD_NAME_TITLE, "", false, SYSTEM_FIELD_TYPES,
                    FIELD_TYPE_STRING, 0, 256,
                    ValueRequiredTypes.Required);
                upload_field_set.AddField(FIELD_NAME_AUTHOR, "", false, SYSTEM_FIELD_TYPES,
                    FIELD_TYPE_STRING, 0, 128,
                    ValueRequiredTypes.None);
                upload_field_set.AddField(FIELD_NAME_COMMENT, "", false, SYSTEM_FIELD_TYPES,
                    FIELD_TYPE_STRING, 0, 1024,
                    ValueRequiredTypes.None);
                upload_field_set.AddField(FIELD_NAME_DESCRIPTION, "", false, SYSTEM_FIELD_TYPES,
                    FIELD_TYPE_STRING, 0, 0,
                    ValueRequiredTypes.None);
                upload_field_set.AddField(FIELD_NAME_KEYWORDS, "", false, SYSTEM_FIELD_TYPES,
                    FIELD_TYPE_STRING, 0, 0,
                    ValueRequiredTypes.None);
                upload_field_set.AddField(FIELD_NAME_SUMMARY, "", false, SYSTEM_FIELD_TYPES,
                    FIELD_TYPE_STRING, 0, 1024,
                    ValueRequiredTypes.None);
                // Left blank by default, so CollectionType substitutes Collection.
                upload_field_set.AddField(FIELD_NAME_COLLECTION_TYPE, "", false, SYSTEM_FIELD_TYPES,
                    FIELD_TYPE_STRING, 0, 0,
                    ValueRequiredTypes.None);

                return new ActionResult(StatusCodes.Success);
            }
        }
    }
}
