/*
 * Uploads a document to Content Server through the connection's connector, and describes the
 * upload's fields and parameters. The constructor registers three list parameters. The Get methods
 * describe the fixed field names, plus the attributes of the chosen category, which are read from
 * the server. BrowseStaticFieldValue lets the user pick the target folder. UploadDocument reads
 * the fields and parameters through UploadProperties and descends through the sub-folders with
 * OpenSubFolder. It then creates a document or adds a version, and applies the nickname,
 * classifications, official mark, security level, supplemental markings and workflow in that
 * order. Every failed step throws through Check or CheckModule, and UploadDocument catches the
 * exception, logs it and returns false.
 */
using System;
using System.IO;
using System.Linq;
using PriraTor.Interfaces;
using PriraTor.PluginUtils.Common;
using global::LivelinkECM.Interfaces;
using global::LivelinkECM.Interfaces.Classes;
using PriraTor.Plugins.LivelinkECM.Forms;

namespace PriraTor.Plugins.LivelinkECM
{
    /// <summary>
    /// Files a document in the folder its fields name (below the sub-folders they name), as a new document or,
    /// with Update Existing Documents, as a new version of the one of the same name; then gives it its
    /// nickname, classifications, security and workflow.
    /// </summary>
    internal class Upload : IUpload
    {
        /// <summary>
        /// Ids under which the constructor registers the three list parameters. Their display names
        /// and lookup values ("Enabled", "Yes") are given separately.
        /// </summary>
        private const string UPLOAD_PARAM_UPDATE_EXISTING_DOCUMENTS = "UpdateExistingDocuments";
        private const string UPLOAD_PARAM_BYPASS_DOCUMENT_UPLOAD = "BypassDocumentUpload";
        private const string UPLOAD_PARAM_CREATE_MISSING_FOLDERS = "CreateMissingFolders";

        /// <summary>
        /// The fields UploadProperties reads by name; the category attributes are added as "ID::Version::Name".
        /// </summary>
        private static readonly string[] BUILTIN_FIELD_NAMES = new[]
        {
            "Document/Folder", "Title", "Description", "Nickname", "Category", "InheritCategories", "WorkflowMap",
            "Classification", "MarkOfficial", "Record Date", "RMAccession", "RMAddressee", "RMCyclePeriod", "RMEssential",
            "RMEstablishment", "RMLastReviewDate", "RMNextReviewDate", "RMOriginator", "RMReceivedDate", "RMRSI", "RMSentTo",
            "RMStatus", "RMStatusDate", "RMStorage", "RMSubject", "SecurityLevel", "SupplementalMarkings"
        };

        /// <summary>
        /// Attribute type names offered for every field. GetCustomUploadFields also picks from this
        /// list the type that matches an attribute, falling back to STRFIELD.
        /// </summary>
        private static readonly string[] FIELD_TYPES = new[]
        {
            CategoryHelper.ATTRIBUTE_TYPE_STRFIELD, CategoryHelper.ATTRIBUTE_TYPE_STRMULTI, CategoryHelper.ATTRIBUTE_TYPE_STRPOPUP,
            CategoryHelper.ATTRIBUTE_TYPE_INT, CategoryHelper.ATTRIBUTE_TYPE_INTPOPUP, CategoryHelper.ATTRIBUTE_TYPE_DATE,
            CategoryHelper.ATTRIBUTE_TYPE_DATEPOPUP, CategoryHelper.ATTRIBUTE_TYPE_BOOL, CategoryHelper.ATTRIBUTE_TYPE_USER
        };

        private readonly Connection _connection;
        /// <summary>
        /// Starts empty rather than null, because the constructor passes it by ref to AddParameter
        /// once per parameter. The getter returns whatever array those calls leave.
        /// </summary>
        private UserConfigurableParameter[] _uploadParameters = new UserConfigurableParameter[0];

        public Upload(Connection connection)
        {
            _connection = connection;

            // Each parameter's default is its first lookup value ("Disabled" or "No"), so all
            // three behaviours are off until the user changes them.
            var param = _connection.PluginHelper.CreateParameter(UPLOAD_PARAM_UPDATE_EXISTING_DOCUMENTS, "Update Existing Documents", ParameterType.List_of_Values, "Disabled",
                "Add a version to the document of the same name in the folder, instead of creating a new document.");
            param.LookupValues = new[] { "Disabled", "Enabled" };
            _connection.PluginHelper.AddParameter(ref _uploadParameters, ref param);
            // The same local is reused for each parameter, since AddParameter takes it by ref.
            param = _connection.PluginHelper.CreateParameter(UPLOAD_PARAM_CREATE_MISSING_FOLDERS, "Create Missing Folders", ParameterType.List_of_Values, "No",
                "Create the sub-folders the SubFolderN fields name where they do not exist.");
            param.LookupValues = new[] { "No", "Yes" };
            _connection.PluginHelper.AddParameter(ref _uploadParameters, ref param);
            param = _connection.PluginHelper.CreateParameter(UPLOAD_PARAM_BYPASS_DOCUMENT_UPLOAD, "Bypass Document Upload", ParameterType.List_of_Values, "No",
                "Only find or create the folders; upload no document.");
            param.LookupValues = new[] { "No", "Yes" };
            _connection.PluginHelper.AddParameter(ref _uploadParameters, ref param);
        }

        public UserConfigurableParameter[] UploadParameters
        {
            get { return _uploadParameters; }
        }

        public bool AllowArbitraryFieldNameEntry(ref UserConfigurableParameter[] upload_parameters)
        {
            // Category attributes ("ID::Version::Name") and sub-folders ("SubFolderN") are named by the user.
            return true;
        }

        /// <summary>
        /// Returns the shared static array itself. The result 1 reports that types were supplied,
        /// while the other methods return 0 when they supply nothing.
        /// </summary>
        public int GetUploadFieldTypes(ref string[] upload_field_types)
        {
            upload_field_types = FIELD_TYPES;
            return 1;
        }

        public int GetBuiltinUploadFields(ref UploadTargetField[] upload_fields)
        {
            // Copied into a local because CreateField takes the types by ref, so the call cannot
            // replace the static array reference.
            var field_types = FIELD_TYPES;
            // Every fixed field gets the STRFIELD type. Only Document/Folder gets true for the two
            // flags that GetCustomUploadFields sets from an attribute's Required value.
            upload_fields = BUILTIN_FIELD_NAMES.Select(name => _connection.PluginHelper.CreateField(name, "", false, ref field_types,
                CategoryHelper.ATTRIBUTE_TYPE_STRFIELD, name == "Document/Folder", name == "Document/Folder", 0, 0, false)).ToArray();
            return 1;
        }

        /// <summary>
        /// The attributes of the category the Category field names, as the upload reads them: "ID::Version::Name", and
        /// in a set "ID::Version::Set::0::Name".
        /// </summary>
        public int GetCustomUploadFields(ref UploadTargetField[] upload_fields, ref UserConfigurableParameter[] upload_parameters, ref UploadTargetField[] custom_fields)
        {
            // A null field array is treated as empty, so the lookup runs over no fields.
            var category_field = (upload_fields ?? new UploadTargetField[0]).FirstOrDefault(f => f.FieldName == "Category");
            // When disconnected or when no category is chosen, this returns 0 and leaves
            // custom_fields as it was.
            if (!_connection.IsConnected || string.IsNullOrEmpty(category_field.Value))
            {
                return 0;
            }
            // The Category value is a node id string carrying both id and volume, the form that
            // GetNodeIdString produces in BrowseStaticFieldValue.
            LivelinkProxy.SplitNodeIdString(category_field.Value, out int category_id, out int category_volume);
            var category = _connection.LLProxy.Connector.GetCategory(category_volume, category_id, 0);
            var field_types = FIELD_TYPES;
            // A Set attribute is expanded into the attributes of its first row only. For category
            // 1234 at version 3, set "Address" with child "City" becomes
            // "1234::3::Address::0::City", and a plain attribute "Owner" becomes "1234::3::Owner".
            custom_fields = (category.Attributes ?? new AttributeInfo[0])
                .SelectMany(a => a.Type == AttributeTypes.Set
                    ? ((RowInfo[])a.Values)[0].Attributes.Select(child => (Name: a.DisplayName + "::0::" + child.DisplayName, Info: child))
                    : new[] { (Name: a.DisplayName, Info: a) })
                .Select(a => _connection.PluginHelper.CreateField(category.ID + "::" + category.Version + "::" + a.Name, "", false, ref field_types,
                    FIELD_TYPES.FirstOrDefault(t => CategoryHelper.ConvertTypeNameToEnum(t) == a.Info.Type) ?? CategoryHelper.ATTRIBUTE_TYPE_STRFIELD,
                    a.Info.Required, a.Info.Required, 0, 0, false)).ToArray();
            return 1;
        }

        public int EditCustomParameter(string parameter_id, ref UserConfigurableParameter[] upload_parameters, ref string value_out)
        {
            // No parameter has a custom editor, so this always reports that nothing was edited.
            return 0;
        }

        /// <summary>The Document/Folder field is browsed for a folder, as the output's default folder is.</summary>
        public int BrowseStaticFieldValue(string field_name, ref string field_value, ref UserConfigurableParameter[] upload_parameters, ref UploadTargetField[] upload_fields)
        {
            // Only the Document/Folder field can be browsed. In every other case field_value stays
            // unchanged and 0 is returned.
            if (field_name != "Document/Folder" || !_connection.IsConnected)
            {
                return 0;
            }
            // Folders and projects are both shown and both selectable, under the enterprise and
            // personal workspaces.
            var browse_settings = new BrowseFolders_Form.BrowseSettings();
            browse_settings.SelectableNodeTypes.Add(NodeTypes.kntFolder);
            browse_settings.SelectableNodeTypes.Add(NodeTypes.kntProject);
            browse_settings.VisibleNodeTypes.Add(NodeTypes.kntFolder);
            browse_settings.VisibleNodeTypes.Add(NodeTypes.kntProject);
            browse_settings.RootWorkspaces.Add(BrowseFolders_Form.ParentNodeType_Enum.EnterpriseWorkspace);
            browse_settings.RootWorkspaces.Add(BrowseFolders_Form.ParentNodeType_Enum.PersonalWorkspace);
            using (var browse_dialog = new BrowseFolders_Form(_connection.Settings, _connection.Logger))
            {
                if (browse_dialog.ShowForm(_connection, browse_settings, SettingStores.PluginUpload) != System.Windows.Forms.DialogResult.OK)
                {
                    return 0;
                }
                // Cancelling leaves the field untouched. On OK the field gets the node's id and
                // volume in the text form that SplitNodeIdString reads back.
                field_value = LivelinkProxy.GetNodeIdString(browse_dialog.SelectedNode.ID, browse_dialog.SelectedNode.VolumeId);
                return 1;
            }
        }

        public bool UploadDocument(string document_path, string index_file_path, ref UploadTargetField[] upload_fields, ref UserConfigurableParameter[] upload_parameters, ref IStatusProvider upload_status)
        {
            // Being disconnected is reported to the user and returns false without throwing.
            if (!_connection.IsConnected)
            {
                _connection.Logger.LogUserErrorMessage("Not connected to Content Server");
                return false;
            }

            try
            {
                // Built inside the try, so an exception UploadProperties throws while reading the
                // fields is logged and turned into false like the others.
                var properties = new UploadProperties(_connection.Logger, upload_fields, upload_parameters);
                var connector = _connection.LLProxy.Connector;

                // The walk starts at the Document/Folder node, and each sub-folder moves one level
                // down. With sub-folders "A" then "B", the document lands in Folder/A/B.
                NodeInfo parent = connector.GetNode(properties.ParentNode.Volume, properties.ParentNode.ID);
                foreach (var folder in properties.SubFolders ?? new ContainerProperties_Struct[0])
                {
                    parent = OpenSubFolder(parent, folder, properties.CreateMissingFolders);
                }

                // Bypass returns true once the folders exist. No document is touched and
                // PreviousDocumentReference is not updated.
                if (properties.BypassDocumentUpload)
                {
                    _connection.Logger.LogInfoNormal("Document upload bypassed; folder is {0}", parent.ID);
                    return true;
                }

                // Without a document name, the file name is used; "C:\in\scan.pdf" gives
                // "scan.pdf".
                string name = string.IsNullOrEmpty(properties.DocumentName) ? Path.GetFileName(document_path) : properties.DocumentName;
                // The name is looked up only when updating is enabled. Otherwise a new document is
                // always created. When updating finds no document of that name, the code also
                // falls through to creating one.
                NodeInfo existing = properties.UpdateExistingDocument ? connector.GetNodeByName(parent, name) : null;
                int document_id = 0;
                if (existing != null)
                {
                    _connection.Logger.LogInfoNormal("Adding a version to document {0} '{1}'", existing.ID, name);
                    // Adding a version sends the category values and description.
                    // InheritCategories is passed only when a document is created.
                    Check(connector.AddVersion(existing, document_path, properties.CategoryValues, properties.Description, false), "Unable to add a version to the document");
                    document_id = existing.ID;
                }
                else
                {
                    _connection.Logger.LogInfoNormal("Creating document '{0}' in folder {1}", name, parent.ID);
                    // The server's new node id comes back through document_id by ref. The later
                    // steps need it.
                    Check(connector.CreateDocument(parent.VolumeId, parent.ID, name, document_path, properties.CategoryValues, properties.Description,
                        false, properties.InheritCategories, ref document_id), "Unable to create the document");
                }

                if (!string.IsNullOrEmpty(properties.Nickname))
                {
                    Check(connector.UpdateNickname(parent.VolumeId, document_id, properties.Nickname), "Unable to set the nickname");
                }
                // A null list applies no classifications. By this point the document exists on the
                // server. If a later step throws, the method returns false and the document stays.
                foreach (int classification_id in properties.ClassificationIDs ?? new int[0])
                {
                    CheckModule(RecordsManagement.ApplyClassification(document_id, classification_id, properties.RecordsManagementFields), RecordsManagement.GetErrorMessage());
                }
                // MarkOfficial is nullable, and a null value counts as not marking.
                if (properties.MarkOfficial == true)
                {
                    CheckModule(RecordsManagement.MarkOfficial(document_id), RecordsManagement.GetErrorMessage());
                }
                if (properties.SecurityLevel.HasValue)
                {
                    CheckModule(SecurityClearance.SetItemSecurityLevel(document_id, properties.SecurityLevel.Value), SecurityClearance.GetErrorMessage());
                }
                if (properties.SupplementalMarkings != null)
                {
                    CheckModule(SecurityClearance.SetItemSuppMarkings(document_id, properties.SupplementalMarkings), SecurityClearance.GetErrorMessage());
                }
                if (properties.WorkflowMap.HasValue)
                {
                    int workflow_id = 0;
                    Check(connector.StartWorkflow(properties.WorkflowMap.Value.Volume, properties.WorkflowMap.Value.ID, document_id, ref workflow_id), "Unable to start the workflow");
                    _connection.Logger.LogInfoNormal("Started workflow {0}", workflow_id);
                }

                // Set only after every step has succeeded, so a failed upload leaves the previous
                // reference in place.
                _connection.PreviousDocumentReference = document_id.ToString();
                return true;
            }
            catch (Exception ex)
            {
                // The full exception goes to the log, and only its message is shown to the user.
                _connection.Logger.LogException(ex);
                _connection.Logger.LogUserErrorMessage(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The sub-folder (or compound document) of this name in the parent; a missing one is created, with its
        /// categories, nickname, classification and official mark, when missing folders may be created.
        /// </summary>
        private NodeInfo OpenSubFolder(NodeInfo parent, ContainerProperties_Struct folder, bool create_missing)
        {
            var connector = _connection.LLProxy.Connector;
            // A node that already exists is returned as it is. Its nickname, classification and
            // official mark are left unchanged.
            var node = connector.GetNodeByName(parent, folder.DisplayName);
            if (node != null)
            {
                return node;
            }
            // Without Create Missing Folders, an absent sub-folder throws, which ends the upload
            // with false.
            if (!create_missing)
            {
                throw new Exception(string.Format("Folder '{0}' does not exist in folder {1}", folder.DisplayName, parent.ID));
            }

            int id = 0;
            _connection.Logger.LogInfoNormal("Creating {0} '{1}' in folder {2}", folder.ContainerType, folder.DisplayName, parent.ID);
            // Compound documents and folders are created by different connector calls. Both fill
            // id by ref.
            Check(folder.ContainerType == ContainerType_Enum.CompoundDocument
                ? connector.CreateCompoundDocument(parent.VolumeId, parent.ID, folder.DisplayName, folder.CategoryValues, ref id)
                : connector.CreateFolder(parent, folder.DisplayName, folder.CategoryValues, ref id), "Unable to create folder '" + folder.DisplayName + "'");
            if (!string.IsNullOrEmpty(folder.Nickname))
            {
                Check(connector.UpdateNickname(parent.VolumeId, id, folder.Nickname), "Unable to set the nickname");
            }
            // A ClassificationID of 0 means no classification. A folder gets an empty
            // ClassifyInfo, unlike a document, which gets the Records Management fields.
            if (folder.ClassificationID != 0)
            {
                CheckModule(RecordsManagement.ApplyClassification(id, folder.ClassificationID, new ClassifyInfo()), RecordsManagement.GetErrorMessage());
            }
            if (folder.MarkOffical)
            {
                CheckModule(RecordsManagement.MarkOfficial(id), RecordsManagement.GetErrorMessage());
            }
            // The created node is read back so that the next level, or the document, can use its
            // NodeInfo.
            return connector.GetNode(parent.VolumeId, id);
        }

        /// <summary>
        /// Reading this property throws when the connection does not use Records Management. A
        /// classification or official mark then fails the upload before the module is called.
        /// </summary>
        private IRecordsManagement RecordsManagement
        {
            get
            {
                if (!_connection.ConnectionInfo.UseRecordsManagement)
                {
                    throw new Exception("Records Management is not enabled for this connection");
                }
                return _connection.LLProxy.RecordsManagement;
            }
        }

        private ISecurityClearance SecurityClearance
        {
            get
            {
                if (!_connection.ConnectionInfo.UseSecurityClearance)
                {
                    throw new Exception("Security Clearance is not enabled for this connection");
                }
                return _connection.LLProxy.SecurityClearance;
            }
        }

        /// <summary>
        /// For connector calls, the caller's message is followed by the connector's own error text.
        /// For example, "Unable to set the nickname - " is followed by that text.
        /// </summary>
        private void Check(bool succeeded, string message)
        {
            if (!succeeded)
            {
                throw new Exception(message + " - " + _connection.LLProxy.Connector.GetErrorMessage());
            }
        }

        /// <summary>
        /// For module calls, the message comes from the module's GetErrorMessage. Arguments are
        /// evaluated left to right, so that message is read after the module call has run.
        /// </summary>
        private static void CheckModule(bool succeeded, string error_message)
        {
            if (!succeeded)
            {
                throw new Exception(error_message);
            }
        }
    }
}
