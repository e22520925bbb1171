/*
 * Exposes the plugin's upload target: a fixed set of built-in fields, browse dialogs that fill the
 * parent and aspect fields with object ids, custom fields built from the properties of chosen
 * aspects, and the upload itself. The host fills field values, for example through
 * BrowseStaticFieldValue. GetCustomUploadFields then expands the Aspects value into one field per
 * aspect property, and UploadDocument reads every field back to build the server call. The Aspects
 * value is a list of aspect ids joined by " || ". The browse dialog produces it and both later
 * methods split it. Every server call goes through the shared Connection, which also receives
 * LastSavedDocumentID after a successful upload.
 */
using AlfrescoPlugin.Forms;
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using PriraTor.Interfaces;
using PriraTor.PluginUtils.Common;
using AlfrescoPlugin.Alfresco;

namespace AlfrescoPlugin.Plugin
{
    class Upload : IUpload
    {
        private Connection _connection;
        /// <summary>
        /// Built once in the constructor and returned as-is by GetBuiltinUploadFields.
        /// </summary>
        private UploadTargetField[] _builtinFields;
        /// <summary>
        /// Type list passed by ref to CreateField for built-in fields; every built-in field is
        /// String.
        /// </summary>
        private string[] _systemFieldTypes;
        /// <summary>
        /// Type list for aspect property fields; these five names are the ones UploadDocument's
        /// conversion switch handles, with Text as its fallback.
        /// </summary>
        private string[] _customFieldTypes;

        /// <summary>
        /// Limits which kind of parent object an upload accepts. UploadDocument sets it from
        /// whichever parent field has a value.
        /// </summary>
        private enum UploadParentMode_Enum { ParentDocument = 0, ParentFolder = 1, ParentDocumentOrFolder = 2 };

        /// <summary>
        /// Field names are matched exactly against field.FieldName in the switch statements, so
        /// renaming one changes which branch a field takes.
        /// </summary>
        private const string FIELD_NAME_PARENT_DOCUMENT_OR_FOLDER = "Parent Document / Folder";
        private const string FIELD_NAME_PARENT_FOLDER = "Parent Folder";
        private const string FIELD_NAME_PARENT_DOCUMENT = "Parent Document";
        private const string FIELD_NAME_NAME = "Name";
        private const string FIELD_NAME_TITLE = "Title";
        private const string FIELD_NAME_DESCRIPTION = "Description";
        private const string FIELD_NAME_COMMENT = "Comment";
        private const string FIELD_NAME_ASPECTS = "Aspects";
        /// <summary>
        /// Aspect property ids in this list, compared case-insensitively, never become custom
        /// fields; name, title and description reach CreateDocument through the built-in fields
        /// instead.
        /// </summary>
        private readonly string[] RESERVED_FIELD_NAMES = { "cmis:name", "cmis:description", "cm:title", "cm:description" };
        /// <summary>
        /// Timestamp with milliseconds and a UTC offset in hours and minutes; zzz writes the offset
        /// as, for example, +02:00.
        /// </summary>
        private const string ISO8601_DATE_FORMAT = "yyyy-MM-ddTHH:mm:ss.fffzzz";

        /// <summary>
        /// Registers the eight built-in fields in a fixed order, with PluginHelper growing
        /// _builtinFields by ref. Only Parent Document / Folder passes true as the third argument.
        /// Name and Parent Document / Folder pass true as the seventh, which is the slot
        /// GetCustomUploadFields fills with a property's Mandatory flag. The three parent fields
        /// and Aspects pass true as the last argument; these are the same four fields
        /// BrowseStaticFieldValue can browse.
        /// </summary>
        internal Upload(Connection connection)
        {
            _connection = connection;
            _systemFieldTypes = new string[] { "String" };
            _customFieldTypes = new string[] { "Text", "Int", "Double", "Boolean", "DateTime" };

            var fieldName = _connection.PluginHelper.CreateField(FIELD_NAME_NAME, "", false, ref _systemFieldTypes, "String", false, true, 0, 0, false);
            _connection.PluginHelper.AddField(ref _builtinFields, ref fieldName);

            fieldName = _connection.PluginHelper.CreateField(FIELD_NAME_PARENT_DOCUMENT_OR_FOLDER, "", true, ref _systemFieldTypes, "String", false, true, 0, 0, true);
            _connection.PluginHelper.AddField(ref _builtinFields, ref fieldName);

            fieldName = _connection.PluginHelper.CreateField(FIELD_NAME_PARENT_FOLDER, "", false, ref _systemFieldTypes, "String", false, false, 0, 0, true);
            _connection.PluginHelper.AddField(ref _builtinFields, ref fieldName);

            fieldName = _connection.PluginHelper.CreateField(FIELD_NAME_PARENT_DOCUMENT, "", false, ref _systemFieldTypes, "String", false, false, 0, 0, true);
            _connection.PluginHelper.AddField(ref _builtinFields, ref fieldName);

            fieldName = _connection.PluginHelper.CreateField(FIELD_NAME_TITLE, "", false, ref _systemFieldTypes, "String", false, false, 0, 0, false);
            _connection.PluginHelper.AddField(ref _builtinFields, ref fieldName);

            fieldName = _connection.PluginHelper.CreateField(FIELD_NAME_DESCRIPTION, "", false, ref _systemFieldTypes, "String", false, false, 0, 0, false);
            _connection.PluginHelper.AddField(ref _builtinFields, ref fieldName);

            fieldName = _connection.PluginHelper.CreateField(FIELD_NAME_COMMENT, "", false, ref _systemFieldTypes, "String", false, false, 0, 0, false);
            _connection.PluginHelper.AddField(ref _builtinFields, ref fieldName);

            fieldName = _connection.PluginHelper.CreateField(FIELD_NAME_ASPECTS, "", false, ref _systemFieldTypes, "String", false, false, 0, 0, true);
            _connection.PluginHelper.AddField(ref _builtinFields, ref fieldName);
        }

        /// <summary>
        /// Always true, so the host may accept field names outside the built-in list;
        /// UploadDocument's default branch turns any such name into a custom property.
        /// </summary>
        public bool AllowArbitraryFieldNameEntry(ref UserConfigurableParameter[] upload_parameters)
        {
            return true;
        }

        /// <summary>
        /// Opens the picker that matches field_name and writes the picked value into field_value
        /// only when the dialog returns OK. An unknown field name or a dialog closed any other way
        /// returns USER_CANCEL and leaves field_value unchanged. The two flags passed to
        /// BrowseFolders_Form.ShowForm differ by field: (true, true) for document or folder, (true,
        /// false) for folder only, and (false, true) for document only.
        /// </summary>
        public int BrowseStaticFieldValue(string field_name, ref string field_value, ref UserConfigurableParameter[] upload_parameters, ref UploadTargetField[] upload_fields)
        {
            try
            {
                if (!_connection.IsConnected)
                    return (int)CWSReturnCode.CWS_RC_FAILURE_USER_LOGIN_NEEDED;

                switch (field_name)
                {
                    case FIELD_NAME_PARENT_DOCUMENT_OR_FOLDER:
                        using (var formBrowseFolders = new BrowseFolders_Form(_connection.Settings, _connection.Logger))
                        {
                            var resultDlg = formBrowseFolders.ShowForm(SettingStores.PluginUpload, _connection.AlfrescoProxy, true, true);

                            if (resultDlg == DialogResult.OK)
                            {
                                // The chosen object's id is stored, not its name or path;
                                // UploadDocument later passes this id to GetObjectById.
                                field_value = formBrowseFolders.SelectedItem.ObjectId;
                                return (int)CWSReturnCode.CWS_RC_SUCCESS;
                            }
                        }

                        break;
                    case FIELD_NAME_PARENT_FOLDER:
                        using (var formBrowseFolders = new BrowseFolders_Form(_connection.Settings, _connection.Logger))
                        {
                            var resultDlg = formBrowseFolders.ShowForm(SettingStores.PluginUpload, _connection.AlfrescoProxy, true, false);

                            if (resultDlg == DialogResult.OK)
                            {
                                field_value = formBrowseFolders.SelectedItem.ObjectId;
                                return (int)CWSReturnCode.CWS_RC_SUCCESS;
                            }
                        }

                        break;
                    case FIELD_NAME_PARENT_DOCUMENT:
                        using (var formBrowseFolders = new BrowseFolders_Form(_connection.Settings, _connection.Logger))
                        {
                            var resultDlg = formBrowseFolders.ShowForm(SettingStores.PluginUpload, _connection.AlfrescoProxy, false, true);

                            if (resultDlg == DialogResult.OK)
                            {
                                field_value = formBrowseFolders.SelectedItem.ObjectId;
                                return (int)CWSReturnCode.CWS_RC_SUCCESS;
                            }
                        }

                        break;
                    case FIELD_NAME_ASPECTS:
                        using (var formBrowseAspects = new BrowseAspects_Form(_connection.Settings, _connection.Logger))
                        {
                            var resultDlg = formBrowseAspects.ShowForm(SettingStores.PluginUpload, _connection.AlfrescoProxy);

                            if (resultDlg == DialogResult.OK)
                            {
                                // Picking aspects A and B gives "A || B". GetCustomUploadFields
                                // and UploadDocument split on the same separator, so an id that
                                // contains " || " would be split into two.
                                field_value = string.Join(" || ", (from aspect in formBrowseAspects.SelectedItems select aspect.Id));
                                return (int)CWSReturnCode.CWS_RC_SUCCESS;
                            }
                        }

                        break;
                }


                // Reached both for field names without a picker and for dialogs that did not
                // return OK.
                return (int)CWSReturnCode.CWS_RC_USER_CANCEL;
            }
            catch (Exception e)
            {
                // The full exception goes to the log and its message is also shown to the user
                // before FAILURE is returned.
                _connection.Logger.LogException(e);
                _connection.Logger.LogUserErrorMessage(e.Message);
                return (int)CWSReturnCode.CWS_RC_FAILURE;
            }
        }

        public int EditCustomParameter(string parameter_id, ref UserConfigurableParameter[] upload_parameters, ref string value_out)
        {
            // UploadParameters is null, so there is never a parameter to edit.
            return (int)CWSReturnCode.CWS_RC_USER_CANCEL;
        }

        public int GetBuiltinUploadFields(ref UploadTargetField[] upload_fields)
        {
            // Hands out the array built in the constructor, not a copy.
            upload_fields = _builtinFields;
            return (int)CWSReturnCode.CWS_RC_SUCCESS;
        }

        /// <summary>
        /// Finds the Aspects field among upload_fields and splits its value into ids. For every
        /// property of every aspect whose Id matches one of those ids, it appends a field to
        /// custom_fields. Returns USER_CANCEL when no aspect id is given or the server returns no
        /// aspect list. SUCCESS therefore only means the list was fetched, even if no id matched.
        /// Existing entries in custom_fields are kept and the new fields are appended after them.
        /// </summary>
        public int GetCustomUploadFields(ref UploadTargetField[] upload_fields, ref UserConfigurableParameter[] upload_parameters, ref UploadTargetField[] custom_fields)
        {
            if (!_connection.IsConnected)
                return (int)CWSReturnCode.CWS_RC_FAILURE_USER_LOGIN_NEEDED;

            var resultCode = (int)CWSReturnCode.CWS_RC_USER_CANCEL;
            string[] getCustomFields_Aspects = null;

            foreach (var field in upload_fields)
            {
                // If several Aspects fields are present, the last one wins. RemoveEmptyEntries
                // turns an empty value into a zero-length array, which leads to the cancel result.
                if (field.FieldName == FIELD_NAME_ASPECTS) getCustomFields_Aspects = field.Value.Split(new string[] { " || " }, StringSplitOptions.RemoveEmptyEntries);
            }

            if (getCustomFields_Aspects != null && getCustomFields_Aspects.Length > 0)
            {
                var repoIds = _connection.AlfrescoProxy.GetRepositoryIds();      // should always be one repository for CMIS 1.0
                // Only the first repository id is consulted.
                var aspectInfoList = _connection.AlfrescoProxy.GetAspects(repoIds[0]);

                if (aspectInfoList != null)
                {
                    foreach (var aspect in aspectInfoList)
                    {
                        // A duplicated id in the Aspects value matches the same aspect twice, so
                        // its properties are added twice.
                        foreach (var aspectId in getCustomFields_Aspects)
                        {
                            if (aspect.Id == aspectId)  // we found our aspect (not the best way to identify a obj but it is all we have available to us). Id's are non localized.
                            {
                                foreach (var propInfo in aspect.Properties)
                                {
                                    // Server data types map to the names in _customFieldTypes. The
                                    // comparison is case-sensitive, so any other type, or a known
                                    // type in different casing, stays Text.
                                    var fieldType = "Text";

                                    switch (propInfo.DataType)
                                    {
                                        case "int":
                                            fieldType = "Int";
                                            break;
                                        case "double":
                                            fieldType = "Double";
                                            break;
                                        case "boolean":
                                            fieldType = "Boolean";
                                            break;
                                        case "datetime":
                                            fieldType = "DateTime";
                                            break;
                                        case "text":
                                            fieldType = "Text";
                                            break;
                                    }

                                    // reserved fields names should not be added as custom fields
                                    if (!RESERVED_FIELD_NAMES.Contains(propInfo.Id, StringComparer.CurrentCultureIgnoreCase))
                                    {
                                        // The property id becomes the field name, so
                                        // UploadDocument later sends it back as the property Id;
                                        // propInfo.Mandatory fills the same argument slot that is
                                        // true for the built-in Name field.
                                        var fieldName = _connection.PluginHelper.CreateField(propInfo.Id, "", false, ref _customFieldTypes, fieldType, false, propInfo.Mandatory, 0, 0, false);
                                        fieldName.isUserCustom = true;
                                        _connection.PluginHelper.AddField(ref custom_fields, ref fieldName);
                                    }
                                }
                            }
                        }
                    }
                    // Set as soon as the aspect list is non-null, whether or not any id matched.
                    resultCode = (int)CWSReturnCode.CWS_RC_SUCCESS;
                }
            }

            return resultCode;
        }

        public int GetUploadFieldTypes(ref string[] upload_field_types)
        {
            // All six type names: the built-in String plus the five custom types.
            upload_field_types = new string[] { "Boolean", "DateTime", "Double", "Int", "String", "Text" };
            return (int)CWSReturnCode.CWS_RC_SUCCESS;
        }

        /// <summary>
        /// Collects field values into local variables and a custom property array, then looks up
        /// the parent object. If the parent is a document, a new version is checked in; if it is a
        /// folder, a new document is created inside it. Returns true only on one of these two
        /// paths. A missing parent, a parent of the wrong kind, an object type other than Document
        /// or Folder, an invalid typed value or any exception all give false.
        /// </summary>
        public bool UploadDocument(string document_path, string index_file_path, ref UploadTargetField[] upload_fields, ref UserConfigurableParameter[] upload_parameters, ref IStatusProvider upload_status)
        {
            bool result;

            try
            {
                result = false;
                
                // default upload via parent document or folder
                var uploadMode = UploadParentMode_Enum.ParentDocumentOrFolder;
                // An empty value after the loop means no parent field had a value.
                var parentId = "";
                var documentName = "";
                var documentTitle = "";
                var documentDescription = "";
                var documentComment = "";
                string[] aspects = null;
                // Grows by one element per custom field through Array.Resize; customPropertyCount
                // is the index of the next free slot.
                var customProperties = new PropertyValue[0];
                var customPropertyCount = 0;

                foreach (var field in upload_fields)
                {
                    // Fields with null or empty values are skipped entirely, so an empty parent
                    // field never overrides an earlier filled one and adds no custom property.
                    if (!string.IsNullOrEmpty(field.Value))
                    {
                        switch (field.FieldName)
                        {
                            // Each filled parent field overwrites both parentId and the mode, so
                            // when several are filled, the last one in upload_fields order
                            // decides.
                            case FIELD_NAME_PARENT_FOLDER:
                                parentId = field.Value;
                                uploadMode = UploadParentMode_Enum.ParentFolder;
                                break;
                            case FIELD_NAME_PARENT_DOCUMENT:
                                parentId = field.Value;
                                uploadMode = UploadParentMode_Enum.ParentDocument;
                                break;
                            case FIELD_NAME_PARENT_DOCUMENT_OR_FOLDER:
                                parentId = field.Value;
                                uploadMode = UploadParentMode_Enum.ParentDocumentOrFolder;
                                break;
                            case FIELD_NAME_NAME:
                                documentName = field.Value;
                                break;
                            case FIELD_NAME_TITLE:
                                documentTitle = field.Value;
                                break;
                            case FIELD_NAME_DESCRIPTION:
                                documentDescription = field.Value;
                                break;
                            case FIELD_NAME_COMMENT:
                                documentComment = field.Value;
                                break;
                            case FIELD_NAME_ASPECTS:
                                aspects = field.Value.Split(new string[] { " || " }, StringSplitOptions.RemoveEmptyEntries);
                                break;
                            // Any name that is not built in, including aspect property fields and
                            // names the user typed freely, becomes a custom property whose Id is
                            // the field name.
                            default:
                                Array.Resize(ref customProperties, customPropertyCount + 1);
                                customProperties[customPropertyCount] = new PropertyValue { Id = field.FieldName };

                                var setValue = false;
                                var strValue = "";

                                // SelectedType decides how the text is normalised. Every branch
                                // yields a string, and setValue records whether parsing succeeded.
                                switch (field.SelectedType)
                                {
                                    case "Boolean":
                                        var booleanValue = StringConverter.ConvertToBoolean(field.Value);
                                        strValue = booleanValue.ToString().ToLower();    // booleans need to be lower case
                                        setValue = true;
                                        break;
                                    case "DateTime":
                                        DateTime dateValue;
                                        // Parsing uses the current culture. When it fails,
                                        // dateValue keeps its default and is still formatted, but
                                        // setValue is false, so the property is rejected below.
                                        setValue = DateTime.TryParse(field.Value, out dateValue);
                                        strValue = dateValue.ToString(ISO8601_DATE_FORMAT);
                                        break;
                                    case "Double":
                                        double doubleValue;
                                        // Parsing follows the current culture, while output uses
                                        // the invariant one. Under a culture with a comma decimal
                                        // separator, for example, input "2,5" is sent as "2.5".
                                        setValue = double.TryParse(field.Value, out doubleValue);
                                        // Formatted with the invariant culture, so the decimal
                                        // separator is always a dot.
                                        strValue = doubleValue.ToString("R", CultureInfo.InvariantCulture);
                                        break;
                                    case "Int":
                                        int intValue;
                                        // Default integer parsing rejects "3.0" and anything
                                        // beyond the int range, and either one aborts the upload.
                                        setValue = int.TryParse(field.Value, out intValue);
                                        strValue = intValue.ToString();
                                        break;
                                    case "Text":
                                    // Text, and any type name not listed above, passes the value
                                    // through unchanged.
                                    default:
                                        strValue = field.Value;
                                        setValue = true;
                                        break;
                                }

                                // The throw is caught below, so an unparseable value makes the
                                // method return false with the message shown to the user. The loop
                                // ends before any server call, so nothing is uploaded.
                                if (setValue)
                                {
                                    _connection.Logger.LogInfoNormal("Property #{3}: Name='{0}' Type='{1}' Value='{2}'", field.FieldName, field.SelectedType, strValue, customPropertyCount);
                                    customProperties[customPropertyCount].Value = strValue;
                                    // Type keeps the host's type name, such as "Double", not the
                                    // server's lower-case data type.
                                    customProperties[customPropertyCount].Type = field.SelectedType;
                                    customPropertyCount++;
                                }
                                else
                                {
                                    throw new Exception(string.Format("Property '{0}' value is invalid: '{1}'", field.FieldName, field.Value));
                                }

                                break;
                        }
                    }
                }
                // Checked only after the loop, so a value in any of the three parent fields
                // satisfies it.
                if (string.IsNullOrEmpty(parentId))
                {
                    _connection.Logger.LogWarnNormal("The parent node uuid was not specified.");
                    _connection.Logger.LogUserErrorMessage("Unable to upload document! No parent has been specified.");
                    return false;
                }

                // For the Alfresco API, we need to figure out whether the Parent is a Document or a Folder
                var repoIds = _connection.AlfrescoProxy.GetRepositoryIds();      // should always be one repository for CMIS 1.0
                // The parent's actual object type picks the path; the mode can only reject a
                // mismatch.
                var parentNode = _connection.AlfrescoProxy.GetObjectById(repoIds[0], parentId);
                var documentId = "";

                // For any object type other than Document or Folder, no case runs: result stays
                // false and no message is logged.
                switch (parentNode.ObjectType)
                {
                    case ObjectTypes.Document:
                        // Both ParentDocumentOrFolder and ParentDocument accept a document parent.
                        if (uploadMode == UploadParentMode_Enum.ParentFolder)
                        {
                            _connection.Logger.LogWarnNormal("The specified parent node is of an invalid type for this upload: {0}", parentNode.ObjectType);
                            _connection.Logger.LogUserErrorMessage($"This upload is unable to upload to parent type '{parentNode.ObjectType}'");
                            return false;
                        }

                        // There are three cases. A document that is not checked out is checked out
                        // first, with parentId passed by ref. A checked-out document that is not
                        // itself the working copy switches to its working copy's id. A node that
                        // is already the working copy is used as it is.
                        if (!parentNode.IsCheckedOut)
                        {
                            _connection.Logger.LogInfoNormal("Checking-out document");
                            _connection.AlfrescoProxy.CheckoutDocument(repoIds[0], ref parentId, "");
                        }
                        else if (!parentNode.IsWorkingCopy)
                        {
                            _connection.Logger.LogInfoNormal("Using working copy id: {0}", parentNode.WorkingCopyId);
                            parentId = parentNode.WorkingCopyId;
                        }
                        // Checks in the file at document_path with the comment, again passing
                        // parentId by ref, and records its final value as the saved document id.
                        // Name, title, description, aspects and custom properties are not passed
                        // on this path.
                        _connection.AlfrescoProxy.CheckinDocument(repoIds[0], ref parentId, document_path, documentComment, true);
                        result = true;
                        documentId = parentId;
                        _connection.Logger.LogInfoNormal("CheckinDocument success");
                        _connection.LastSavedDocumentID = documentId;
                        break;
                    case ObjectTypes.Folder:
                        // Only ParentDocument rejects a folder parent.
                        if (uploadMode == UploadParentMode_Enum.ParentDocument)
                        {
                            _connection.Logger.LogWarnNormal("The specified parent node is of an invalid type for this upload: {0}", parentNode.ObjectType);
                            _connection.Logger.LogUserErrorMessage($"This upload is unable to upload to parent type '{parentNode.ObjectType}'.");
                            return false;
                        }

                        // Creates a new document under the folder with the collected name, title,
                        // description, aspects and custom properties; the new id comes back
                        // through documentId.
                        _connection.AlfrescoProxy.CreateDocument(repoIds[0], document_path, parentId, documentName, documentTitle, documentDescription, aspects, customProperties, out documentId);
                        result = true;
                        _connection.Logger.LogInfoNormal("UploadDocument success");
                        _connection.LastSavedDocumentID = documentId;
                        break;
                }
            }
            catch (Exception e)
            {
                // Every failure inside the try ends here, including the exception thrown for an
                // invalid property value.
                _connection.Logger.LogException(e);
                _connection.Logger.LogUserErrorMessage(e.Message);
                result = false;
            }

            return result;
        }

        public UserConfigurableParameter[] UploadParameters
        {
            // No upload parameters are offered.
            get { return null; }
        }
    }
}
