/*
 * Implements the DocuShare Flex upload action. It exposes the hidden settings and built-in fields,
 * turns the server's property groups for a chosen document class into custom field sets, answers
 * browse requests for single field values, and uploads the file in the selected upload mode. Each
 * entry point builds its own client through the connector and runs the client's async calls
 * synchronously with GetAwaiter().GetResult(). The static Fields.Aliases dictionary, keyed by
 * document type, is shared across calls; GetCustomUploadFields and UploadDocument only add a type
 * that is not yet present. Exceptions are logged and returned as ActionResult.Error instead of
 * being rethrown.
 */
using System;
using System.Linq;
using PriraTor.Connectors.DocuShare.Flex.Common;
using PriraTor.Connectors.DocuShare.Flex.Library;
using PriraTor.Connectors.DocuShare.Flex.Library.Models;
using PriraTor.Connectors.DocuShare.Flex.UI;
using PriraTor.Connectors.DocuShare.Flex.Utils.Extensions.CustomExtensions;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;

namespace PriraTor.Connectors.DocuShare.Flex.Client.Actions
{
    [ActionDescriptor("UploadDocument", "Upload Document",
        Description = "Upload a New Document or Revised Document.")]
    partial class UploadDocumentProvider : IUploadDocument
    {
        /// <summary>
        /// Builds a fresh client for each action call; no client is kept between calls.
        /// </summary>
        private readonly Connector _connector;

        public UploadDocumentProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Delegates to the nested Settings class, which registers the hidden FormPosition setting.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings upload_settings)
        {
            return Settings.SettingDefinitions(context, upload_settings);
        }

        public ActionResult GetBuiltinUploadFields(IContext context,
            ISettings connection_settings,
            ISettings upload_settings,
            IFieldSetDefinition upload_field_set)
        {
            return Fields.GetBuiltinUploadFields(context, connection_settings, upload_settings, upload_field_set);
        }

        /// <summary>
        /// Reads the document type chosen in the current field set and fetches that class's
        /// property groups from the server. It adds one custom field set per group and one field
        /// per property, typed through GetTypeAndSize.
        /// </summary>
        public ActionResult GetCustomUploadFields(IContext context,
            ISettings connection_settings,
            ISettings upload_settings,
            IFieldSet current_field_set,
            ICustomFields custom_fields)
        {
            (string, int) GetTypeAndSize(Library.Models.Property prop)
            {
                // Matching is case-insensitive because Dstype is lowercased. "text" and any
                // unknown type fall back to String, and "bigdecimal" and "currency" both map to
                // Currency. A null size becomes 0. For example, Dstype "DateTime" with size 19
                // gives ("DateTime", 19).
                switch (prop.Type.Dstype.ToLower())
                {
                    case "boolean":
                        return ("Boolean", prop.Type.Size ?? 0);
                    case "bigdecimal":
                        return ("Currency", prop.Type.Size ?? 0);
                    case "currency":
                        return ("Currency", prop.Type.Size ?? 0);
                    case "date":
                        return ("Date", prop.Type.Size ?? 0);
                    case "datetime":
                        return ("DateTime", prop.Type.Size ?? 0);
                    case "email":
                        return ("Email", prop.Type.Size ?? 0);
                    case "float":
                        return ("Float", prop.Type.Size ?? 0);
                    case "integer":
                        return ("Integer", prop.Type.Size ?? 0);
                    case "long":
                        return ("Long", prop.Type.Size ?? 0);
                    case "menu":
                        return ("Menu", prop.Type.Size ?? 0);
                    case "string":
                        return ("String", prop.Type.Size ?? 0);
                    case "text":
                        return ("String", prop.Type.Size ?? 0);
                    case "url":
                        return ("URL", prop.Type.Size ?? 0);
                    default:
                        return ("String", prop.Type.Size ?? 0);
                }
            }

            // First() needs a field with this name in the set. Because this runs before the try
            // block, a missing field throws to the caller instead of reaching the handler below. A
            // field whose Value is null yields an empty document type.
            var document_type =
                current_field_set.Fields.Where(x => x.Name == Fields.FIELD_NAME_DOCUMENT_TYPE).First()?.Value ?? "";

            try
            {
                context.LogDebugMessage(LogLevel.Info, $"Loading output settings");

                if (!_connector.CreateClient(context, connection_settings, out var client))
                {
                    return ActionResult.Error;
                }

                // Blocks until the server returns the property groups for this class.
                var res = client.GetClassPropertiesAsync(document_type).GetAwaiter().GetResult();

                if (res.Success)
                {
                    // Store the value to field mapping...
                    // This will be used to change the field names later...
                    if (!Fields.Aliases.ContainsKey(document_type))
                    {
                        // Only the first result fetched for a type is stored; later calls for the
                        // same type leave the cached entry unchanged.
                        Fields.Aliases[document_type] = res.Value;
                    }

                    foreach (var mx in res.Value)
                    {
                        // The group label is the field set name, so each property group appears as
                        // its own set.
                        var c_fields = custom_fields.AddFieldSet(mx.Label.Value, Fields.FIELD_TYPES);
                        c_fields.AvailableFieldTypes = Fields.FIELD_TYPES;
                        foreach (var prop in mx.Properties)
                        {
                            var (ftype, fsize) = GetTypeAndSize(prop);
                            // The last argument is true only for Menu-typed properties. For such
                            // field names, the default branch of BrowseStaticFieldValue loads the
                            // menu items.
                            c_fields.AddField(prop.Name, "", false, Fields.FIELD_TYPES, ftype, 0, fsize, ValueRequiredTypes.None,
                                ftype == "Menu");

                            context.LogDebugMessage(LogLevel.Info, $"Added custom field: {prop.Name}");
                        }
                    }

                    return ActionResult.OK;
                }

                // A failed lookup returns Cancelled without logging the server's error.
                return ActionResult.Cancelled;
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                context.LogUserErrorMessage($"GetCustomUploadFields Ex: {ex.Message}");
                return ActionResult.Error;
            }
        }

        /// <summary>
        /// Fills field_value for one field of the upload form. It chooses a browse window, an
        /// upload-mode picker, a document-class list or a property menu by field_name, and returns
        /// OK only when the user picks something.
        /// </summary>
        public ActionResult BrowseStaticFieldValue(IContext context,
            ISettings connection_settings,
            ISettings upload_settings,
            IFieldSet current_field_set,
            string field_name,
            ref string field_value)
        {
            try
            {
                var settings = new Settings();
                settings.Load(upload_settings);

                var fields = new Fields();
                fields.Load(current_field_set);

                if (!_connector.CreateClient(context, connection_settings, out var client))
                {
                    return ActionResult.Error;
                }

                switch (field_name)
                {
                    case Fields.FIELD_NAME_PARENT_DOCUMENT:
                    {
                        // Looks up the current parent document so that browsing starts in the
                        // container that holds it.
                        var res = client.GetObjectInfoAsync<Document>(fields.ParentDocument).GetAwaiter()
                            .GetResult();

                        var item_path = res?.Value?.Containable?.Parent;

                        // Falls back to the chosen folder when the lookup failed or the document
                        // has no parent.
                        if (item_path == null)
                        {
                            item_path = fields.Folder;
                        }

                        var presenter = new BrowseWindowPresenter(
                            new FlexBrowseWindowMediator(client, BrowseTypes.DOCUMENT), item_path);

                        // On a confirmed pick, the item's Handle, not its display name, becomes
                        // the field value.
                        if (DialogUtil.ShowBrowseWindow(presenter, context, settings.FormPosition,
                                out FoundObject item) == true)
                        {
                            field_value = item.Handle;
                            context.LogDebugMessage(LogLevel.Info, $"Item returned = {field_value}");
                            return ActionResult.OK;
                        }

                        break;
                    }
                    case Fields.FIELD_NAME_FOLDER:
                    {
                        // Browsing for a folder starts at the folder value already entered.
                        var presenter = new BrowseWindowPresenter(
                            new FlexBrowseWindowMediator(client, BrowseTypes.FOLDER), fields.Folder);

                        if (DialogUtil.ShowBrowseWindow(presenter, context, settings.FormPosition,
                                out FoundObject item) == true)
                        {
                            field_value = item.Handle;
                            context.LogDebugMessage(LogLevel.Info, $"Item returned = {field_value}");
                            return ActionResult.OK;
                        }

                        break;
                    }
                    case Fields.FIELD_NAME_UPLOAD_MODE:
                    {
                        // A null result means the user closed the picker, so the branch falls
                        // through to Cancelled.
                        var res = context.PickUploadModeName();

                        if (res != null)
                        {
                            field_value = res;
                            context.LogDebugMessage(LogLevel.Info, $"Item returned = {field_value}");
                            return ActionResult.OK;
                        }

                        break;
                    }
                    case Fields.FIELD_NAME_DOCUMENT_TYPE:
                    {
                        // A failed request is only logged as a warning; the code then goes on to
                        // read Value.
                        var res_classes = client.GetDocumentClassesAsync().GetAwaiter().GetResult();

                        if (!res_classes.Success)
                        {
                            context.LogDebugMessage(LogLevel.Warning, res_classes.ErrorMessage);
                        }

                        var doc_classes = res_classes.Value.ToArray();

                        // Display names drop the package prefix and are split from camel case. The
                        // list keeps the order of doc_classes, so a selected index maps straight
                        // back to the raw class name.
                        var friendlyClasses = doc_classes.Select(x => x.Replace("com.xerox.xcm.falcon.", "").FromCamelCase()).ToList();

                        if (context.FormTools.ShowChooseFromListForm("Choose Document Type", "", friendlyClasses,
                            null, false, out System.Collections.Generic.IEnumerable<int> selected, null,
                            context.OwnerWindow) == ActionResult.OK)
                        {
                            // Only the first selected index is used, and the stored value is the
                            // raw class name, not the friendly label.
                            field_value = doc_classes[selected.First()];
                            context.LogDebugMessage(LogLevel.Info, $"Item returned = {field_value}");
                            return ActionResult.OK;
                        }

                        break;
                    }
                    default:
                    {
                        // Any other field name is treated as a menu property of the chosen
                        // document type, so a type must be set first. The exception thrown here is
                        // caught below and reported as Error.
                        if (string.IsNullOrWhiteSpace(fields.DocumentType))
                        {
                            throw new Exception("Type is required");
                        }

                        context.LogDebugMessage(LogLevel.Info, $"Getting field menu items");

                        var res_menu = client.GetPropertyMenuItemsAsync(fields.DocumentType, field_name).GetAwaiter()
                            .GetResult();

                        if (res_menu.Success)
                        {
                            // The client formats the raw menu items into the strings shown in the
                            // list.
                            var items = client.FormatPropertyItems(res_menu.Value);

                            if (context.FormTools.ShowChooseFromListForm("Select a menu item", "", items,
                                    null, out var menu_value, null, context.OwnerWindow) == ActionResult.OK)
                            {
                                field_value = menu_value;
                                return ActionResult.OK;
                            }
                        }

                        break;
                    }
                }

                // Every branch that breaks, whether the user cancelled or a lookup failed, ends
                // here as Cancelled.
                return ActionResult.Cancelled;
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                context.LogUserErrorMessage($"BrowseStaticFieldValue Ex: {ex.Message}");
                return ActionResult.Error;
            }
        }

        /// <summary>
        /// Uploads document_path in the mode chosen in the field set, showing a progress item while
        /// it runs. On success it records the returned DocuShare ID as the DOCID document
        /// reference.
        /// </summary>
        public ActionResult UploadDocument(IContext context,
            ISettings connection_settings,
            ISettings upload_settings,
            IFieldSet upload_field_set,
            string document_path,
            string index_file_path,
            IDocumentReferenceCollection document_references,
            IDocumentInfo document_info)
        {
            try
            {
                if (!_connector.CreateClient(context, connection_settings, out var client))
                {
                    return ActionResult.Error;
                }

                // An UploadMode outside the six cases below leaves this null, and the check after
                // the switch treats that as a failure.
                FlexClientResult<string> item_id = null;

                // Total phase count passed to the progress item.
                var phases = 2;

                var settings = new Settings();
                settings.Load(upload_settings);

                var fields = new Fields();
                fields.Load(upload_field_set);

                // The using block disposes the progress item on every exit, including the early
                // Error return inside it.
                using (var progress_item = context.ProgressItems.CreateItem("Uploading file to DocuShare Flex ... Please wait", "", phases, 0, context.OwnerWindow))
                {
                    progress_item.StatusMessage = "Uploading document to DocuShare Flex";

                    // Fills the alias cache for this type before the document object is built
                    // below, even when GetCustomUploadFields did not run for it in this process. A
                    // failed lookup is skipped silently.
                    if (fields.DocumentType != null && !Fields.Aliases.ContainsKey(fields.DocumentType))
                    {
                        var res = client.GetClassPropertiesAsync(fields.DocumentType).GetAwaiter().GetResult();
                        if (res.Success)
                        {
                            Fields.Aliases[fields.DocumentType] = res.Value;
                        }
                    }


                    // Builds the metadata object from the upload field set; only the create,
                    // append and prepend modes send it.
                    var docObj = fields.LoadDocument(upload_field_set);

                    // The create, append and prepend modes place the file in Folder with the
                    // metadata. The replace modes instead revise ParentDocument with
                    // RevisionComment and send no metadata. All modes except CreateNew also
                    // receive context.DocumentTools and the parent document.
                    switch (fields.UploadMode)
                    {
                        case UploadMode.CreateNew:
                            item_id = client.UploadFileAsync(document_path, fields.Folder, docObj).GetAwaiter()
                                .GetResult();
                            break;
                        case UploadMode.AppendNew:
                            item_id = client.AppendNewFileAsync(context.DocumentTools, fields.ParentDocument, document_path, fields.Folder,
                                docObj).GetAwaiter().GetResult();
                            break;
                        case UploadMode.PrependNew:
                            item_id = client.PrependNewFileAsync(context.DocumentTools, fields.ParentDocument, document_path, fields.Folder,
                                docObj).GetAwaiter().GetResult();
                            break;
                        case UploadMode.Replace:
                            item_id = client.ReplaceFileAsync(context.DocumentTools, fields.ParentDocument, document_path,
                                fields.RevisionComment).GetAwaiter().GetResult();
                            break;
                        case UploadMode.AppendReplace:
                            item_id = client.AppendReplaceFileAsync(context.DocumentTools, fields.ParentDocument, document_path,
                                fields.RevisionComment).GetAwaiter().GetResult();
                            break;
                        case UploadMode.PrependReplace:
                            item_id = client.PrependReplaceFileAsync(context.DocumentTools, fields.ParentDocument, document_path,
                                fields.RevisionComment).GetAwaiter().GetResult();
                            break;
                    }

                    // Success is checked on the nullable result, so an unmatched mode falls to the
                    // error branch.
                    if (item_id?.Success == true)
                    {
                        progress_item.Complete("Uploading document completed");

                        // The new ID is used as the reference's value and for both of its other
                        // value arguments.
                        context.LogDebugMessage(LogLevel.Debug, $"Adding document reference: DocumentId={item_id.Value}");

                        // Added document reference to prirator
                        document_references.Add("DOCID", "Document ID", item_id.Value,
                            item_id.Value, item_id.Value,
                            DocumentReferenceTypes.Text);
                    }
                    else
                    {
                        // Returns from inside the using block, so the progress item is never
                        // completed on failure.
                        context.LogUserErrorMessage(item_id?.ErrorMessage);
                        return ActionResult.Error;
                    }
                }

                if (item_id?.Success == true)
                {
                    return ActionResult.OK;
                }

                return ActionResult.Cancelled;
            }
            catch (Exception ex)
            {
                // Exceptions thrown during the upload, such as those from the blocking calls, are
                // logged and reported as Error.
                context.LogException(LogLevel.Error, ex);
                context.LogUserErrorMessage(message: "UploadDocument Ex: " + ex.Message);
                return ActionResult.Error;
            }
        }
    }
}
