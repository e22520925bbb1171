/*
 * Gives the connector its shared helpers for the Objective browse and search dialogs, for the text
 * encoding of selected objects, for tree-view icons and for reading and writing catalogue field
 * values. Each Show…Form method opens a modal form, then turns the OK result into a string through
 * BuildObjectIdString, BuildKeywordIdString or a workflow serialiser, and maps any other dialog
 * result through DialogResultConvert. SplitObjectIdString reverses that encoding, and
 * GetObjectTypeFromObjectId classifies the id part by its lowercase prefix. The icon helpers fill
 * a shared ImageList on first use of each key. The catalogue field methods fetch an object, then
 * call the field endpoint that matches its runtime response type, blocking on each async call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Common;
using PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Common;
using PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms;
using PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms.Settings;
using PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Resources;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.ObjectiveEcmApi;
using PriraTor.ObjectiveEcmApi.Extensions;
using PriraTor.ObjectiveEcmApi.Models.Options;
using PriraTor.ObjectiveEcmApi.Models.Requests;
using PriraTor.ObjectiveEcmApi.Models.Responses;
using Microsoft.Extensions.Logging;
using ILogger = Microsoft.Extensions.Logging.ILogger;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Common
{
    /// <summary>
    /// Stateless helpers. The only shared state is the two delimiters, which must agree between the
    /// methods that build strings and the ones that parse them.
    /// </summary>
    public static class ObjectiveHelper
    {
        #region Class Constants

        /// <summary>
        /// Sits between a name and an id in the combined string, with one space on each side, so
        /// "Budget" and "A12" become "Budget -obj$ID A12". SplitObjectIdString splits on it and
        /// trims, and IsObjectIdString tests for it, so changing it changes how stored values are
        /// read.
        /// </summary>
        private const string OBJECT_NAME_ID_DELIMITER = "-obj$ID";

        /// <summary>
        /// Joins the encoded strings of several search results into one value. For example "A1" and
        /// "A2" become "A1 || A2".
        /// </summary>
        private const string OBJECT_STRING_DELIMITER = " || ";

        #endregion

        #region Forms Functions

        /// <summary>
        /// Opens the document type browser as a modal dialog owned by the host window. On OK it
        /// encodes the chosen type's name and id in the requested format. On any other result it
        /// returns the mapped ActionResult and a null value. Any exception, including one thrown
        /// while the form is being built, is logged and reported as EXCEPTION with a null value.
        /// </summary>
        internal static (ActionResult result, string result_value) ShowDocumentTypesForm(IContext context, EcmHttpClient client, DocTypeBrowseFormSettings settings, ReturnValueTypeEnum value_type)
        {
            try
            {
                context.Logger.LogInformation("Loading Document Types Form");

                var window_manager = context.GetService<IWindowManager>();

                using (var form = new DocTypeBrowse_Form(context.Logger, window_manager, client))
                {
                    // The selection is read inside the using block, before the form is disposed.
                    var (dialog_result, selection) = form.ShowDialog(settings, context.OwnerWindowHandle);

                    if (dialog_result == DialogResult.OK)
                    {
                        var result_value = BuildObjectIdString(context.Logger, value_type, selection.Name, selection.Id);

                        return (ActionResult.OK, result_value);
                    }
                    else
                    {
                        return (DialogResultConvert(dialog_result), null);
                    }
                }
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());

                return (ActionResult.EXCEPTION, null);
            }
        }

        /// <summary>
        /// Encodes a selected object as a string in the format value_type asks for. ObjectIdString
        /// gives only the id and ObjectNameString gives only the name. ObjectIdNameString gives
        /// name, delimiter and id, which SplitObjectIdString can take apart again. A value_type
        /// that no case matches returns an empty string rather than null.
        /// </summary>
        internal static string BuildObjectIdString(ILogger logger, ReturnValueTypeEnum value_type, string object_name, string object_id)
        {
            var result_value = "";

            try
            {
                switch (value_type)
                {
                    case ReturnValueTypeEnum.ObjectIdString:
                        result_value = object_id;
                        break;

                    case ReturnValueTypeEnum.ObjectIdNameString:
                        // Example: name "Budget" and id "A12" give "Budget -obj$ID A12". The
                        // spaces around the delimiter are removed again by the Trim calls when the
                        // string is split.
                        result_value = $"{object_name} {OBJECT_NAME_ID_DELIMITER} {object_id}";
                        break;

                    case ReturnValueTypeEnum.ObjectNameString:
                        result_value = object_name;
                        break;
                }

                return result_value;
            }
            catch (Exception ex)
            {
                logger.LogWarning(ex, ex.ToString());

                return "";
            }
        }

        /// <summary>
        /// Maps dialog results to connector results. OK gives OK, Cancel gives USER_BACK (the user
        /// went back), and every other value, such as Abort or None, gives EXCEPTION.
        /// </summary>
        private static ActionResult DialogResultConvert(DialogResult dialog_result)
        {
            switch (dialog_result)
            {
                case DialogResult.OK:
                    return ActionResult.OK;

                case DialogResult.Cancel:
                    return ActionResult.USER_BACK;

                default:
                    return ActionResult.EXCEPTION;
            }
        }

        /// <summary>
        /// Shortcut for callers that do not need the version. The version part is still split off
        /// the id but then discarded.
        /// </summary>
        internal static void SplitObjectIdString(ILogger logger, string object_id_string, out string object_name, out string object_id)
        {
            SplitObjectIdString(logger, object_id_string, out object_name, out object_id, out var version_number);
        }

        /// <summary>
        /// Parses a string built by BuildObjectIdString back into name, id and an optional version.
        /// All three outputs start as empty strings and stay empty for null, blank or malformed
        /// input. Exceptions are logged, never thrown.
        /// </summary>
        internal static void SplitObjectIdString(ILogger logger, string object_id_string, out string object_name, out string object_id, out string version_number)
        {
            object_name = "";
            object_id = "";
            version_number = "";

            try
            {
                if (string.IsNullOrWhiteSpace(object_id_string))
                {
                    return;
                }

                // StringSplitOptions.None keeps empty pieces, so a string that begins with the
                // delimiter still yields two items, with an empty name.
                var items = object_id_string.Split(new[] { OBJECT_NAME_ID_DELIMITER }, StringSplitOptions.None);

                // With no delimiter there is no name/id pair. The whole string counts as an id
                // when ObjectIdentifiers.StartsWithAny accepts it, and otherwise as a name.
                // Neither branch trims it.
                if (items.Length == 1)
                {
                    if (ObjectIdentifiers.StartsWithAny(object_id_string))
                    {
                        object_name = "";
                        object_id = object_id_string;
                    }
                    else
                    {
                        object_name = object_id_string;
                        object_id = "";
                    }
                }
                else if (items.Length == 2)
                {
                    // Trimming removes the spaces BuildObjectIdString placed around the delimiter.
                    // For example "Budget -obj$ID A12" gives name "Budget" and id "A12".
                    object_name = items[0].Trim();
                    object_id = items[1].Trim();
                }
                else
                {
                    // Two or more delimiters make the string ambiguous, so it is logged and all
                    // three outputs stay empty.
                    logger.LogWarning($"Object ID string is invalid: {object_id_string}");
                    return;
                }

                // An id can carry a version after a comma. For example "A12,3" gives id "A12" and
                // version "3". Only the first two comma parts are used.
                if (object_id.Contains(","))
                {
                    var parts = object_id.Split(',');

                    object_id = parts[0];
                    version_number = parts[1];
                }
            }
            catch (Exception ex)
            {
                logger.LogWarning(ex, ex.ToString());
            }
        }

        /// <summary>
        /// Works out an object's type from the lowercase prefix of its id. The id must be optional
        /// lowercase letters, then one or two uppercase letters, then at least one digit. Any other
        /// shape throws. The prefix is upper-cased and looked up. For example "A12" has no prefix
        /// and is a document, "fA12" gives "F" and is a folder, and "dkwlA12" gives "DKWL" and is a
        /// keyword library. A well-formed id with an unlisted prefix, such as "xA12", returns
        /// ObjectTypeUnknown instead of throwing.
        /// </summary>
        internal static ObjectTypeEnum GetObjectTypeFromObjectId(string object_id)
        {
            // The match is case-sensitive. An id such as "ABC12", with three uppercase letters and
            // no lowercase prefix, fails and throws below.
            var match = Regex.Match(object_id, @"^(?<prefix>[a-z]*)?[A-Z]{1,2}\d+$");

            if (!match.Success)
            {
                throw new Exception($"Invalid object type id: {object_id}");
            }

            // When the id has no lowercase letters the prefix is captured as an empty string,
            // which leads to the document case.
            var prefix = match.Groups["prefix"].Value?.ToUpperInvariant() ?? string.Empty;

            switch (prefix)
            {
                case "":
                    return ObjectTypeEnum.ObjectTypeDocument;

                case "C":
                    return ObjectTypeEnum.ObjectTypeCatalogue;

                case "DKWL":
                    return ObjectTypeEnum.ObjectTypeKeywordLibrary;

                case "DOTD":
                    return ObjectTypeEnum.ObjectTypeSystemObjectType;

                case "DUOT":
                    return ObjectTypeEnum.ObjectTypeCustomObjectType;

                case "EOBJ":
                    return ObjectTypeEnum.ObjectTypeElectronicObject;

                case "F":
                    return ObjectTypeEnum.ObjectTypeFolder;

                case "Q":
                    return ObjectTypeEnum.ObjectTypeFile;

                case "J":
                    return ObjectTypeEnum.ObjectTypeFilePart;

                case "K":
                    return ObjectTypeEnum.ObjectTypeKeyword;

                case "R":
                    return ObjectTypeEnum.ObjectTypeRepository;

                case "T":
                    return ObjectTypeEnum.ObjectTypeCustomField;

                case "TSYS":
                    return ObjectTypeEnum.ObjectTypeSystemField;

                case "G":
                    return ObjectTypeEnum.ObjectTypeGroup;

                case "U":
                    return ObjectTypeEnum.ObjectTypeUser;
            }

            return ObjectTypeEnum.ObjectTypeUnknown;
        }

        /// <summary>
        /// Tells combined name/id strings apart from plain ids or names by looking for the
        /// delimiter. The input must not be null.
        /// </summary>
        internal static bool IsObjectIdString(string input_value)
        {
            return input_value.Contains(OBJECT_NAME_ID_DELIMITER);
        }

        /// <summary>
        /// Opens the folder browser modally and returns the selected folder encoded in value_type's
        /// format. It follows the same OK, other-result and exception pattern as the document type
        /// browser. Unlike that browser it also takes the IFormTools service.
        /// </summary>
        internal static (ActionResult result, string result_value) ShowObjectiveFolderBrowseForm(IContext context, EcmHttpClient client, FolderBrowseFormSettings settings, ReturnValueTypeEnum value_type)
        {
            try
            {
                context.Logger.LogInformation("Loading Objective Folder Browse Form");

                var window_manager = context.GetService<IWindowManager>();
                var form_tools = context.GetService<IFormTools>();

                using (var form = new FolderBrowse_Form(context.Logger, window_manager, form_tools, client))
                {
                    var (dialog_result, selection) = form.ShowDialog(settings, context.OwnerWindowHandle);

                    if (dialog_result == DialogResult.OK)
                    {
                        var result_value = BuildObjectIdString(context.Logger, value_type, selection.Name, selection.Id);

                        return (ActionResult.OK, result_value);
                    }
                    else
                    {
                        return (DialogResultConvert(dialog_result), null);
                    }
                }
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());

                return (ActionResult.EXCEPTION, null);
            }
        }

        /// <summary>
        /// Opens the group/user browser modally and encodes the chosen principal's name and id in
        /// value_type's format. Non-OK results are mapped through DialogResultConvert, and
        /// exceptions give EXCEPTION with a null value.
        /// </summary>
        internal static (ActionResult result, string result_value) ShowObjectiveGroupUserBrowseForm(IContext context, EcmHttpClient client, GroupUserBrowseFormSettings settings, ReturnValueTypeEnum value_type)
        {
            try
            {
                context.Logger.LogInformation("Loading Objective Group/User Browse Form");

                var window_manager = context.GetService<IWindowManager>();

                using (var form = new GroupUserBrowse_Form(context.Logger, window_manager, client))
                {
                    var (dialog_result, selection) = form.ShowDialog(settings, context.OwnerWindowHandle);

                    if (dialog_result == DialogResult.OK)
                    {
                        var result_value = BuildObjectIdString(context.Logger, value_type, selection.Name, selection.Id);

                        return (ActionResult.OK, result_value);
                    }
                    else
                    {
                        return (DialogResultConvert(dialog_result), null);
                    }
                }
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());

                return (ActionResult.EXCEPTION, null);
            }
        }

        /// <summary>
        /// Opens the keyword browser modally. There is no value_type parameter: on OK the result
        /// always holds both the keyword's name path and its id path, joined by the name/id
        /// delimiter.
        /// </summary>
        internal static (ActionResult result, string result_value) ShowObjectiveKeywordBrowseForm(IContext context, EcmHttpClient client, KeywordBrowseFormSettings settings)
        {
            try
            {
                context.Logger.LogInformation("Loading Objective Keyword Browse Form");

                var window_manager = context.GetService<IWindowManager>();

                using (var form = new KeywordBrowse_Form(context.Logger, window_manager, client))
                {
                    var (dialog_result, selection) = form.ShowDialog(settings, context.OwnerWindowHandle);

                    if (dialog_result == DialogResult.OK)
                    {
                        var result_value = BuildKeywordIdString(context.Logger, selection.NamePath, selection.IdPath);

                        return (ActionResult.OK, result_value);
                    }
                    else
                    {
                        return (DialogResultConvert(dialog_result), null);
                    }
                }
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());

                return (ActionResult.EXCEPTION, null);
            }
        }

        /// <summary>
        /// Joins the keyword name path and id path around the shared delimiter, with the same
        /// spacing BuildObjectIdString uses. The result therefore splits into two items in
        /// SplitObjectIdString, the id part being the whole id path.
        /// </summary>
        private static string BuildKeywordIdString(ILogger logger, string keyword_name_path, string keyword_id_path)
        {
            try
            {
                return $"{keyword_name_path} {OBJECT_NAME_ID_DELIMITER} {keyword_id_path}";
            }
            catch (Exception ex)
            {
                logger.LogWarning(ex, ex.ToString());

                return "";
            }
        }

        /// <summary>
        /// Opens the search form modally. The user may pick several objects, so each one is encoded
        /// with BuildObjectIdString and the pieces are joined with the multi-value delimiter.
        /// </summary>
        internal static (ActionResult result, string result_value) ShowObjectiveSearchForm(IContext context, EcmHttpClient client, SearchFormSettings search_form_settings, ReturnValueTypeEnum value_type)
        {
            try
            {
                context.Logger.LogInformation("Loading Objective Search Form");
                var window_manager = context.GetService<IWindowManager>();

                using (var form = new Search_Form(context.Logger, window_manager, client))
                {
                    var (dialog_result, selection) = form.ShowDialog(search_form_settings, context.OwnerWindowHandle);

                    if (dialog_result == DialogResult.OK)
                    {
                        // Select is deferred, so the encoding runs inside string.Join. A null
                        // selection turns into an empty sequence on the next line, which gives an
                        // empty string rather than null.
                        var result_values = selection?.Select(x => BuildObjectIdString(context.Logger, value_type, x.GetName(), x.Id));
                        // Example: results with ids "A1" and "A2" under ObjectIdString give "A1 ||
                        // A2". A single result gives just its own string, with no delimiter.
                        var result_value = string.Join(OBJECT_STRING_DELIMITER, result_values ?? Enumerable.Empty<string>());

                        return (ActionResult.OK, result_value);
                    }
                    else
                    {
                        return (DialogResultConvert(dialog_result), null);
                    }
                }
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());

                return (ActionResult.EXCEPTION, null);
            }
        }

        /// <summary>
        /// Opens the workflow browser. The name of its dialog method differs from the other forms.
        /// On OK the whole selection is serialised as workflow slip options instead of being
        /// encoded as a name/id string, so SplitObjectIdString does not apply to this result.
        /// </summary>
        internal static (ActionResult result, string result_value) ShowObjectiveWorkflowSlipForm(IContext context, EcmHttpClient client, WorkflowBrowseFormSettings form_settings)
        {
            try
            {
                context.Logger.LogInformation("Loading Objective Workflow Slip Form");

                var window_manager = context.GetService<IWindowManager>();
                using (var form = new WorkflowBrowse_Form(context.Logger, window_manager, client))
                {
                    var (dialog_result, selection) = form.ShowObjectiveWorkflowBrowseForm(form_settings, context.OwnerWindowHandle);

                    if (dialog_result == DialogResult.OK)
                    {
                        var serialiser = new CreateWorkflowSlipOptionsSerialiser();
                        var result_value = serialiser.Serialise(selection);

                        return (ActionResult.OK, result_value);
                    }
                    else
                    {
                        return (DialogResultConvert(dialog_result), null);
                    }
                }
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());

                return (ActionResult.EXCEPTION, null);
            }
        }

        #endregion

        #region Tree View Functions

        /// <summary>
        /// Returns the ImageList index of the icon for a tree node. Each icon is added to the list
        /// only the first time its key is seen, so later calls reuse the same index. On any failure
        /// it logs and returns -1. That includes GetNodeIcon throwing for a node type it does not
        /// know.
        /// </summary>
        internal static int GetNodeIconIndex(ILogger logger, ImageList image_list, NodeItemType node_type, string file_extension = "")
        {
            try
            {
                var key_name = "";

                // A file extension takes priority over the node type as the cache key, and is
                // normalised to one leading dot. For example "docx" and ".docx" both give the key
                // ".docx", so they share one entry.
                if (!string.IsNullOrEmpty(file_extension))
                {
                    key_name = $".{file_extension.TrimStart('.')}";
                }

                if (string.IsNullOrEmpty(key_name))
                {
                    // Without an extension the key is the node type's name. A node type that no
                    // case matches leaves the key empty, and the icon for it is then stored under
                    // "".
                    switch (node_type)
                    {
                        case NodeItemType.Catalogue:
                            key_name = "Catalogue";
                            break;

                        case NodeItemType.CatalogueField:
                            key_name = "CatalogueField";
                            break;

                        case NodeItemType.Document:
                            key_name = "Document";
                            break;

                        case NodeItemType.ElectronicObject:
                            key_name = "ElectronicObject";
                            break;

                        case NodeItemType.File:
                            key_name = "File";
                            break;

                        case NodeItemType.Folder:
                            key_name = "Folder";
                            break;

                        case NodeItemType.Group:
                            key_name = "Group";
                            break;

                        case NodeItemType.KeywordLibrary:
                            key_name = "KeywordLibrary";
                            break;

                        case NodeItemType.Keyword:
                            key_name = "Keyword";
                            break;

                        case NodeItemType.Location:
                            key_name = "Location";
                            break;

                        case NodeItemType.Repository:
                            key_name = "Repository";
                            break;

                        case NodeItemType.User:
                            key_name = "User";
                            break;

                        case NodeItemType.Workflow:
                            key_name = "Workflow";
                            break;
                    }
                }

                if (!image_list.Images.ContainsKey(key_name))
                {
                    // The icon is built only on a cache miss. GetNodeIcon gets the raw extension
                    // and applies its own dot normalisation.
                    var icon = GetNodeIcon(logger, node_type, file_extension);
                    image_list.Images.Add(key_name, icon);
                }

                return image_list.Images.IndexOfKey(key_name);
            }
            catch (Exception ex)
            {
                logger.LogWarning(ex, ex.ToString());

                return -1;
            }
        }

        #endregion

        #region Other Functions

        /// <summary>
        /// Chooses the icon for a node. A document with an extension first asks the system for the
        /// icon registered for that extension. If no system icon is found, or the node is not a
        /// document, the built-in resource icon for the node type is used. A node type with no
        /// built-in icon throws.
        /// </summary>
        internal static Icon GetNodeIcon(ILogger logger, NodeItemType node_type, string file_extension = "")
        {
            Icon node_icon = null;

            if (node_type == NodeItemType.Document && !string.IsNullOrWhiteSpace(file_extension))
            {
                file_extension = $".{file_extension.TrimStart('.')}";
                // For example extension "pdf" is looked up as ".pdf". If this returns null, the
                // switch below falls back to the generic document icon.
                node_icon = FormUtil.GetSystemIcon(file_extension, false);
            }

            if (node_icon == null)
            {
                switch (node_type)
                {
                    case NodeItemType.Catalogue:
                        node_icon = Icons.CatalogueIcon;
                        break;

                    case NodeItemType.CatalogueField:
                        node_icon = Icons.CatalogueFieldIcon;
                        break;

                    case NodeItemType.Document:
                        node_icon = Icons.DocumentIcon;
                        break;

                    case NodeItemType.ElectronicObject:
                        node_icon = Icons.ElectronicObjectIcon;
                        break;

                    case NodeItemType.File:
                        node_icon = Icons.FileIcon;
                        break;

                    case NodeItemType.Folder:
                        node_icon = Icons.FolderIcon;
                        break;

                    case NodeItemType.Group:
                        node_icon = Icons.GroupIcon;
                        break;

                    case NodeItemType.KeywordLibrary:
                        node_icon = Icons.KeywordLibraryIcon;
                        break;

                    case NodeItemType.Keyword:
                        node_icon = Icons.KeywordIcon;
                        break;

                    case NodeItemType.Location:
                        node_icon = Icons.LocationIcon;
                        break;

                    case NodeItemType.Repository:
                        node_icon = Icons.RepositoryIcon;
                        break;

                    case NodeItemType.User:
                        node_icon = Icons.UserIcon;
                        break;

                    case NodeItemType.Workflow:
                        node_icon = Icons.WorkflowIcon;
                        break;

                    default:
                        throw new Exception("Unknown node item type");
                }
            }

            return node_icon;
        }

        /// <summary>
        /// Reads one catalogue field of an object as text. The object is fetched first, then its
        /// field values are fetched from the endpoint that matches its response type. The field
        /// definition is then found by name among the fields that apply to catalogue_id, and its
        /// values are picked out by field id. It returns null when the object type is not handled,
        /// the object has no fields, or either lookup misses. Each async client call is waited on
        /// synchronously. There is no catch, so client errors reach the caller.
        /// </summary>
        internal static string GetObjectCatalogueFieldValue(ILogger logger, EcmHttpClient client, string object_id, string catalogue_id, string field_name)
        {
            var object_ref = client.GetObjectByIdAsync(object_id).GetAwaiter().GetResult();
            List<ResponseCatalogueValue> catalogue_fields = null;

            // Type patterns are tried in order and the first match wins. An object of any other
            // response type leaves catalogue_fields null, and the method then returns null.
            switch (object_ref)
            {
                case ResponseEDocument edocument:
                    catalogue_fields = client.GetDocumentsFieldsByIdAsync(edocument.Id).GetAwaiter().GetResult();
                    break;

                case ResponseDocumentVersion edocument_version:
                    catalogue_fields = client.GetDocumentversionsFieldsByIdAsync(edocument_version.Id).GetAwaiter().GetResult();
                    break;

                case ResponseFilePart file_part:
                    catalogue_fields = client.GetFilepartsFieldsByIdAsync(file_part.Id).GetAwaiter().GetResult();
                    break;

                case ResponseFile file:
                    catalogue_fields = client.GetFilesFieldsByIdAsync(file.Id).GetAwaiter().GetResult();
                    break;

                case ResponseFolder folder:
                    catalogue_fields = client.GetFoldersFieldsByIdAsync(folder.Id).GetAwaiter().GetResult();
                    break;

                case ResponseGroup group:
                    catalogue_fields = client.GetGroupsFieldsByIdAsync(group.Id).GetAwaiter().GetResult();
                    break;

                case ResponseInternetLink internet_link:
                    catalogue_fields = client.GetInternetlinksFieldsByIdAsync(internet_link.Id).GetAwaiter().GetResult();
                    break;

                case ResponseKeywordLibrary keyword_library:
                    catalogue_fields = client.GetKeywordlibrariesFieldsByIdAsync(keyword_library.Id).GetAwaiter().GetResult();
                    break;

                case ResponseKeyword keyword:
                    catalogue_fields = client.GetKeywordsFieldsByIdAsync(keyword.Id).GetAwaiter().GetResult();
                    break;

                case ResponseLocation location:
                    catalogue_fields = client.GetLocationsFieldsByIdAsync(location.Id).GetAwaiter().GetResult();
                    break;

                case ResponsePhysicalContainer physical_container:
                    catalogue_fields = client.GetPhysicalcontainersFieldsByIdAsync(physical_container.Id).GetAwaiter().GetResult();
                    break;

                case ResponsePhysicalDocument physical_document:
                    catalogue_fields = client.GetPhysicaldocumentsFieldsByIdAsync(physical_document.Id).GetAwaiter().GetResult();
                    break;

                case ResponsePhysicalObject physical_object:
                    catalogue_fields = client.GetPhysicalobjectsFieldsByIdAsync(physical_object.Id).GetAwaiter().GetResult();
                    break;

                case ResponseReport report:
                    catalogue_fields = client.GetReportsFieldsByIdAsync(report.Id).GetAwaiter().GetResult();
                    break;

                case ResponseRepository repository:
                    catalogue_fields = client.GetRepositoriesFieldsByIdAsync(repository.Id).GetAwaiter().GetResult();
                    break;

                case ResponseUser user:
                    catalogue_fields = client.GetUsersFieldsByIdAsync(user.Id).GetAwaiter().GetResult();
                    break;

                case ResponseWorkflow workflow:
                    catalogue_fields = client.GetWorkflowsFieldsByIdAsync(workflow.Id).GetAwaiter().GetResult();
                    break;
            }

            if (catalogue_fields != null && catalogue_fields.Any())
            {
                // Field definitions are fetched only when the object has at least one value, which
                // saves a request for objects with no fields.
                var catalogue_field_definitions = client.GetFieldsAsync(new GetFieldsOptions
                {
                    ApplicableTo = catalogue_id
                }).GetAwaiter().GetResult();
                // Field names are compared case-insensitively, so "Status" and "status" find the
                // same definition. If several definitions share a name, only the first is used.
                var field = catalogue_field_definitions.FirstOrDefault(x => string.Equals(x.Name, field_name, StringComparison.InvariantCultureIgnoreCase));

                if (field != null)
                {
                    // The object's values are linked to the definition by id, not by name.
                    var catalogue_field = catalogue_fields.FirstOrDefault(x => x.Id == field.Id);

                    if (catalogue_field != null)
                    {
                        // Only the first value of each field value entry is kept. For example
                        // entries holding ["a","b"] and ["c"] give "a\nc". An entry with no values
                        // adds null, which string.Join writes as an empty string.
                        var values = catalogue_field.FieldValues.Select(x => x.Values.FirstOrDefault());

                        return string.Join("\n", values);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Writes catalogue field values to an object. It fetches the object, then sends
        /// update_fields to the fields endpoint that matches its response type, using the same type
        /// dispatch as the read method. It always returns null. When the object's type is not
        /// handled, no update request is sent and nothing signals it. Client errors are not caught.
        /// </summary>
        internal static string SetObjectCatalogueFieldValue(ILogger logger, EcmHttpClient client, string object_id, List<RequestCatalogue> update_fields)
        {
            var object_ref = client.GetObjectByIdAsync(object_id).GetAwaiter().GetResult();

            // As in the read method, the first matching type pattern decides which endpoint
            // receives the update, and each call blocks until the request completes.
            switch (object_ref)
            {
                case ResponseEDocument edocument:
                    client.PutDocumentsFieldsByIdAsync(edocument.Id, null, update_fields).GetAwaiter().GetResult();
                    break;

                case ResponseDocumentVersion edocument_version:
                    client.PutDocumentversionsFieldsByIdAsync(edocument_version.Id, null, update_fields).GetAwaiter().GetResult();
                    break;

                case ResponseFilePart file_part:
                    client.PutFilepartsFieldsByIdAsync(file_part.Id, null, update_fields).GetAwaiter().GetResult();
                    break;

                case ResponseFile file:
                    client.PutFilesFieldsByIdAsync(file.Id, null, update_fields).GetAwaiter().GetResult();
                    break;

                case ResponseFolder folder:
                    client.PutFoldersFieldsByIdAsync(folder.Id, null, update_fields).GetAwaiter().GetResult();
                    break;

                case ResponseGroup group:
                    client.PutGroupsFieldsByIdAsync(group.Id, null, update_fields).GetAwaiter().GetResult();
                    break;

                case ResponseInternetLink internet_link:
                    client.PutInternetlinksFieldsByIdAsync(internet_link.Id, null, update_fields).GetAwaiter().GetResult();
                    break;

                case ResponseKeywordLibrary keyword_library:
                    client.PutKeywordlibrariesFieldsByIdAsync(keyword_library.Id, null, update_fields).GetAwaiter().GetResult();
                    break;

                case ResponseKeyword keyword:
                    client.PutKeywordsFieldsByIdAsync(keyword.Id, null, update_fields).GetAwaiter().GetResult();
                    break;

                case ResponseLocation location:
                    client.PutLocationsFieldsByIdAsync(location.Id, null, update_fields).GetAwaiter().GetResult();
                    break;

                case ResponsePhysicalContainer physical_container:
                    client.PutPhysicalcontainersFieldsByIdAsync(physical_container.Id, null, update_fields).GetAwaiter().GetResult();
                    break;

                case ResponsePhysicalDocument physical_document:
                    client.PutPhysicaldocumentsFieldsByIdAsync(physical_document.Id, null, update_fields).GetAwaiter().GetResult();
                    break;

                case ResponsePhysicalObject physical_object:
                    client.PutPhysicalobjectsFieldsByIdAsync(physical_object.Id, null, update_fields).GetAwaiter().GetResult();
                    break;

                case ResponseReport report:
                    client.PutReportsFieldsByIdAsync(report.Id, null, update_fields).GetAwaiter().GetResult();
                    break;

                case ResponseRepository repository:
                    client.PutRepositoriesFieldsByIdAsync(repository.Id, null, update_fields).GetAwaiter().GetResult();
                    break;

                case ResponseUser user:
                    client.PutUsersFieldsByIdAsync(user.Id, null, update_fields).GetAwaiter().GetResult();
                    break;

                case ResponseWorkflow workflow:
                    client.PutWorkflowsFieldsByIdAsync(workflow.Id, null, update_fields).GetAwaiter().GetResult();
                    break;
            }

            // Every path returns null, so callers cannot use the result to tell whether an update
            // was sent.
            return null;
        }

        #endregion
    }
}
