/*
 * Holds the plugin's shared settings and logger, which Initialise stores and which nearly every
 * other member then uses. Until Initialise runs, any member that logs will hit a null logger. The
 * class parses and builds the delimited strings the plugin passes around: "name -obj$ID id" object
 * strings, create-sub-folder and create-sub-file strings, catalogue field triplets and workflow
 * strings. It finds or creates child folders and files through Objective_Class, and wraps the
 * modal browse and search forms, mapping their dialog results to 1, 0 or -1. It also makes
 * handle-based ObjectiveAPI calls, always releasing each handle it obtains, and resolves lookup
 * queries by filling attribute placeholders from the objects found.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PriraTor.PluginUtils.Common;
using ObjectivePlugin.Forms;
using ObjectivePlugin.Objective;
using ObjectivePlugin.Objective.Types;
using ObjectivePlugin.Plugin.Exceptions;
using ObjectivePlugin.Properties;

namespace ObjectivePlugin.Plugin
{
    public static class ObjectiveHelper
    {
        /// <summary>
        /// Passed to every form this class opens, and used by GetLookupQueryValue to replace field
        /// placeholders in search literals.
        /// </summary>
        private static PluginSettings _pluginSettings;
        /// <summary>
        /// Shared by every method for logging and exception reporting; it stays null until
        /// Initialise is called.
        /// </summary>
        private static PluginLogger _pluginLogger;

        /// <summary>
        /// Return code that ObjectiveAPI calls report on success; results are compared against it
        /// and any other value counts as failure.
        /// </summary>
        public const int OBJPB_SUCCESS = 0;

        /// <summary>
        /// Buffer size for the permission string that UserHasPermission reads.
        /// </summary>
        public const int MAX_SMALL_VALUE_LENGTH_10 = 10;
        /// <summary>
        /// Buffer size for the new alias id that AddAlias receives from the API.
        /// </summary>
        public const int OBJECT_ID_SIZE = 32;
        /// <summary>
        /// Buffer size for attribute values read by ObjectIsValid and by lookup placeholder
        /// replacement.
        /// </summary>
        public const int MAX_VALUE_LENGTH_255 = 255;
        /// <summary>
        /// Buffer size for the API error text read by GetApiErrorMessage.
        /// </summary>
        public const int MAX_ERROR_LENGTH_255 = 255;
        public const int MAX_SHORT_LIST_LENGTH_2000 = 2000;
        public const int MAX_LIST_LENGTH_25000 = 25000;

        /// <summary>
        /// Separates the top-level segments of create-sub-folder and create-sub-file strings, for
        /// example "T1|||Projects|||c1||Status||Open".
        /// </summary>
        private const string PARTS_DELIMITER = "|||";
        /// <summary>
        /// Separates the catalogue id, field name and value pieces inside the triplet section that
        /// ParseCatalogueFieldValues reads.
        /// </summary>
        private const string CATALOGUE_DELIMITER = "||";
        /// <summary>
        /// Separates an attribute name from its value in the NAME=value segments of a
        /// create-sub-file string.
        /// </summary>
        private const string ATTRIBUTE_ASSIGNMENT_STRING = "=";

        /// <summary>
        /// Marker between the name and the id in combined object strings. BuildObjectIDString and
        /// BuildKeywordIDString put a space on each side of it, and the split methods trim those
        /// spaces away again.
        /// </summary>
        private const string OBJECT_NAME_ID_DELIMITER = "-obj$ID";
        /// <summary>
        /// Tells a bare id from a bare name in SplitObjectIDString: an optional listed prefix, then
        /// one letter and one to thirty digits. It is used with IgnoreCase and anchored only at the
        /// start, so any text that begins this way, such as "Q3 report", matches as an id.
        /// </summary>
        private const string OBJECT_TYPE_PREFIX_REGEX = "^(c|dkwl|dotd|duot|eobj|f|q|j|k|r|t|tsys|g|u)?[A-Z][0-9]{1,30}";
        /// <summary>
        /// Joins several selected values into one output string, as in "first || second".
        /// </summary>
        private const string OBJECT_STRING_DELIMITER = " || ";
        /// <summary>
        /// Workflow strings are split on this; BuildWorkflowString puts a space on each side of it
        /// when joining, and SplitWorkflowString trims those spaces off each part.
        /// </summary>
        private const string WORKFLOW_STRING_DELIMITER = "||";

        // Object Type Codes
        internal enum ObjectType_Enum
        {
            /// <summary>
            /// Values returned by GetObjectTypeFromObjectId, one for each id prefix its switch
            /// knows; ObjectType_Unknown covers a prefix that matches the id pattern but appears in
            /// no case.
            /// </summary>
            ObjectType_Catalogue,                 
            ObjectType_CustomField,              
            ObjectType_CustomObjectType,          
            ObjectType_Document,                  
            ObjectType_ElectronicObject,          
            ObjectType_Folder,                    
            ObjectType_Group,                     
            ObjectType_File,                      
            ObjectType_FilePart,                  
            ObjectType_Keyword,                   
            ObjectType_KeywordLibrary,            
            ObjectType_Repository,                
            ObjectType_SystemField,               
            ObjectType_SystemObjectType,          
            ObjectType_User,
            ObjectType_Unknown
        }

        // Object Audit Trail Event Enumerations
        internal enum AuditEventCode
        {
            // ReSharper disable InconsistentNaming
            ApprovalCanceled = 704,
            /// <summary>
            /// Each member carries an explicit number because the list is not in numeric order;
            /// AddAuditLogEvent casts the member to int and passes that number to
            /// ObjPBLogAuditTrailEvent.
            /// </summary>
            ApprovalRejected = 702,
            ApprovalRequestSubmitted = 700,
            ApprovalSpecificationChanged = 705,
            ApprovalVoteCast = 701,
            Approved = 703,
            AttachmentAdded = 607,
            AttachmentRemoved = 608,
            AuditTrailSettingChanged = 125,
            CatalogueAssigned = 37,
            CatalogueFieldEdited = 39,
            CaveatUsedBy = 141,
            CaveatsChanged = 140,
            CorporateValueAssigned = 803,
            CorporateValueRemoved = 804,
            Created = 21,
            CreatedFromTemplate = 23,
            CurrentLocationChanged = 517,
            CustodyRequestRejected = 503,
            CustodyTransferred = 9,
            Deleted = 40,
            DisposalEmbargoLifted = 519,
            DisposalEmbargoed = 518,
            DisposalScheduleChanged = 523,
            DisposalSentenceAuthorised = 805,
            Disposed = 802,
            Distributed = 202,
            DocumentChangedToTemplate = 101,
            DocumentCopySent = 201,
            DocumentReleased = 62,
            DocumentRevertedToLastPublished = 713,
            DocumentRevertedToPreviousVersion = 61,
            DraftingStarted = 710,
            Duplicated = 22,
            Exported = 85,
            FileClosed = 515,
            FileCreationCompleted = 509,
            FileCreationRequested = 511,
            FileNumberChanged = 522,
            FilePartClosed = 524,
            FilePartCreationCompleted = 510,
            FilePartCreationRequested = 512,
            FilePartMadePhysical = 520,
            FilePartMadeVirtual = 521,
            FilePartReopened = 525,
            FileReopened = 516,
            HomeLocationChanged = 513,
            Inspected = 820,
            KeywordChanged = 38,
            LinksChanged = 32,
            Moved = 50,
            NoteAdded = 131,
            NoteDeleted = 132,
            NoteEdited = 133,
            Opened = 15,
            Printed = 80,
            PrivilegesChanged = 33,
            PropertiesChanged = 31,
            PropertiesDisplayed = 16,
            PublicationCancelled = 714,
            PublicationDelayed = 712,
            Published = 711,
            Reassigned = 514,
            RecordRequestCancelled = 502,
            RecordRequested = 12,
            RecordReturned = 10,
            ReferenceSent = 200,
            RenditionCreated = 810,
            RenditionCreationFailed = 811,
            RenditionRequested = 809,
            RepositoryChanged = 508,
            RetrievedFromServer = 95,
            ReviewRequestSubmitted = 750,
            Reviewed = 751,
            SearchExecuted = 90,
            SecurityClassificationChanged = 34,
            Sentenced = 800,
            SnapshotCreated = 808,
            Complete = 602,
            TaskDelegated = 610,
            TaskLocked = 603,
            Resumed = 606,
            Suspended = 605,
            TaskUnlocked = 604,
            TemplateChangedToDocument = 102,
            UserActivated = 123,
            UserDeactivated = 124,
            UserDeleted = 41,
            UserEnabled = 42,
            UserLoggedIn = 121,
            UserLoggedOut = 122,
            UserLoginFailed = 126,
            UserPasswordChanged = 70,
            UserSecurityClearanceChanged = 36,
            VersionAttachedToFilePart = 806,
            VersionCreated = 35,
            VersionDetachedFromFilePart = 807,
            WorkflowCatalogueModified = 609,
            WorkflowRunStarted = 601,
            Canceled = 611,
            AlarmTriggered = 612
            // ReSharper restore InconsistentNaming
        }

        // Show Form Involved Enumerations
        internal enum CalledFrom_Enum
        {
            /// <summary>
            /// ShowObjectiveSearchForm always passes CalledFrom_KFI to the search form.
            /// </summary>
            CalledFrom_KFI,
            CalledFrom_Upload
        }

        // Group User Browse Mode
        internal enum GroupUserBrowseMode_Enum
        {
            /// <summary>
            /// Handed unchanged to GroupUserBrowse_Form by ShowObjectiveGroupUserBrowseForm.
            /// </summary>
            GroupsOnly,
            UsersOnly,
            Both
        }

        // Node Item Type Enumerations
        internal enum NodeItemType
        {
            /// <summary>
            /// Picks both the image-list key in GetNodeIconIndex and the fallback resource icon in
            /// GetNodeIcon; each member has a case in both switches.
            /// </summary>
            Catalogue,
            CatalogueField,
            Document,
            ElectronicObject,
            Folder,
            File,
            Group,
            KeywordLibrary,
            Keyword,
            Location,
            Repository,
            User,
            Workflow
        }

        /// <summary>
        /// Chooses what BuildObjectIDString returns: the id alone, "name -obj$ID id", or the name
        /// alone.
        /// </summary>
        internal enum ReturnValueType_Enum
        {
            ObjectIdString,
            ObjectIdNameString,
            ObjectNameString
        }

        internal enum SettingsSection_Enum
        {
            SettingsSection_Global,
            SettingsSection_Job,
            settingssection_Kfi,
            SettingsSection_KfiField,
            SettingsSection_Upload
        }

        /// <summary>
        /// Both fields are static, so a later call replaces the settings and logger for every
        /// caller of this class.
        /// </summary>
        public static void Initialise(PluginSettings settings, PluginLogger logger)
        {
            _pluginSettings = settings;
            _pluginLogger = logger;
        }


        /// <summary>
        /// Returns only the id part of an object string. For example, "Annual Report -obj$ID
        /// A123,2" gives "A123": the name and the version are dropped. A bare name or an invalid
        /// string gives "".
        /// </summary>
        internal static string GetObjectIdFromString(string object_id_string)
        {
            var _ = "";
            var object_id = "";
            SplitObjectIDString(object_id_string, out _, out object_id);
            return object_id;
        }

        /// <summary>
        /// Convenience overload that throws away the version number.
        /// </summary>
        internal static void SplitObjectIDString(string object_id_string, out string object_name, out string object_id)
        {
            string _;
            SplitObjectIDString(object_id_string, out object_name, out object_id, out _);
        }

        /// <summary>
        /// Splits an object string into name, id and optional version. All three outputs are
        /// cleared first, so blank input, an invalid string or an exception leaves the caller with
        /// empty strings rather than stale values.
        /// </summary>
        internal static void SplitObjectIDString(string object_id_string, out string object_name, out string object_id, out string version_number)
        {
            object_name = "";
            object_id = "";
            version_number = "";

            try
            {
                // Blank or null input returns three empty strings, and nothing is logged.
                if (string.IsNullOrWhiteSpace(object_id_string))
                {
                    return;
                }

                var parts = object_id_string.Split(new[] { OBJECT_NAME_ID_DELIMITER }, StringSplitOptions.None);
                // No delimiter means the string is a bare id or a bare name; the regex decides
                // which. "fA12" becomes the id, while "Budget" becomes the name.
                if (parts.Length == 1)
                {
                    // Check if string is object ID or name
                    if (Regex.IsMatch(object_id_string, OBJECT_TYPE_PREFIX_REGEX, RegexOptions.IgnoreCase))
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
                else if (parts.Length == 2)
                {
                    object_name = parts[0].Trim();
                    object_id = parts[1].Trim();
                }
                else
                {
                    // More than one delimiter is rejected: the warning is logged and all three
                    // outputs stay empty.
                    _pluginLogger.LogWarnSevere("Object ID string is invalid: {0}", object_id_string);
                    return;
                }

                // Separate Object ID and version number when GetObjById method is used.
                if (object_id.Contains(","))
                {
                    var id_and_version = object_id.Split(',');
                    object_id = id_and_version[0];
                    version_number = id_and_version[1];
                }
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
            }
        }

        /// <summary>
        /// Maps an id's lowercase-letter prefix to its object type. The regex lets the prefix take
        /// letters only as long as one letter and the digits remain. So "fA12" has prefix "f" and
        /// is a Folder, "dkwlA7" is a KeywordLibrary, and "Q5" has an empty prefix and is a
        /// Document. "xA1" matches with an unlisted prefix and gives ObjectType_Unknown. An id with
        /// a version suffix such as "A1,2" does not match and throws.
        /// </summary>
        internal static ObjectType_Enum GetObjectTypeFromObjectId(string object_id)
        {
            var match = Regex.Match(object_id, @"^(?<prefix>[a-z]*)?[A-Z]\d+$", RegexOptions.IgnoreCase);
            if (!match.Success)
            {
                throw new Exception("Invalid object type id: " + object_id);
            }

            // The prefix is upper-cased, so "F" and "f" select the same case.
            switch (match.Groups["prefix"].Value.NonNull().ToUpperInvariant())
            {
                case "":
                    return ObjectType_Enum.ObjectType_Document;
                case "C":
                    return ObjectType_Enum.ObjectType_Catalogue;
                case "DKWL":
                    return ObjectType_Enum.ObjectType_KeywordLibrary;
                case "DOTD":
                    return ObjectType_Enum.ObjectType_SystemObjectType;
                case "DUOT":
                    return ObjectType_Enum.ObjectType_CustomObjectType;
                case "EOBJ":
                    return ObjectType_Enum.ObjectType_ElectronicObject;
                case "F":
                    return ObjectType_Enum.ObjectType_Folder;
                case "Q":
                    return ObjectType_Enum.ObjectType_File;
                case "J":
                    return ObjectType_Enum.ObjectType_FilePart;
                case "K":
                    return ObjectType_Enum.ObjectType_Keyword;
                case "R":
                    return ObjectType_Enum.ObjectType_Repository;
                case "T":
                    return ObjectType_Enum.ObjectType_CustomField;
                case "TSYS":
                    return ObjectType_Enum.ObjectType_SystemField;
                case "G":
                    return ObjectType_Enum.ObjectType_Group;
                case "U":
                    return ObjectType_Enum.ObjectType_User;
                default:
                    return ObjectType_Enum.ObjectType_Unknown;
            }
        }

        /// <summary>
        /// True only when the text contains the "-obj$ID" marker; a bare id such as "A123" returns
        /// false.
        /// </summary>
        internal static bool IsObjectIDString(string input_value)
        {
            return input_value.Contains(OBJECT_NAME_ID_DELIMITER);
        }

        /// <summary>
        /// Finds or creates the child folder that a "typeId|||name|||cat||field||value..." string
        /// describes under parent_folder_id. The steps run in order: parse the string, check the
        /// folder type, look for an existing child with that name and type, then create one and
        /// apply catalogue values if creation is allowed. It returns true with new_folder_id set to
        /// the existing or new folder. On false, error_message holds the reason.
        /// </summary>
        internal static bool GetSubFolderID(string create_sub_folder_string, string parent_folder_id,bool create_missing_folder, ref string new_folder_id, ref string error_message, Objective_Class objective_handler)
        {
            string folder_type_id = "";
            string folder_name = "";
            string[] catalogue_id=new string[0];
            string[] catalogue_names=new string[0];
            string[] catalogue_values = new string[0];
            string[] string_parts = new string[0];
            string[] field_parts = new string[0];
            string folder_child_id = "";
            string action_message = "";
            bool return_code = true;
            try
            {
                error_message = "";

                // Define the string parts split values
                const string objective_seperator = "||";

                // Split the string in the string parts
                string_parts = create_sub_folder_string.Trim().Split(new[] {PARTS_DELIMITER}, 3, StringSplitOptions.None);
                // With fewer than two parts, folder_type_id stays "", and that empty id is what
                // the type check below looks up.
                if (string_parts.Length > 1)
                {
                    // parse the folder type and folder name specified in the string
                    folder_type_id = string_parts[0];
                    folder_name = string_parts[1];

                    // Split the third field (catalog fields) into field parts
                    if (string_parts.Length > 2)
                    {
                    if (!string.IsNullOrEmpty(string_parts[2]))
                        {
                            // Catalogue pieces are split on a plain "||", so a name or value
                            // cannot itself contain "||".
                            field_parts = string_parts[2].Split(new[] { objective_seperator }, StringSplitOptions.None);

                            _pluginLogger.LogInfoDetail("Field parts = {0}", string_parts[2]);
                            _pluginLogger.LogInfoDetail("Field parts count = {0}", field_parts.Length);
                            // Extract the catalog ID, catalog fields and catalog field values from the string parts
                            for (int field_parts_count = 0; field_parts_count < field_parts.Length; field_parts_count += 3)
                            {
                                if (field_parts_count + 2 < field_parts.Length)
                                {
                                    ArrayUtil.Append(ref catalogue_id, field_parts[field_parts_count]);
                                    ArrayUtil.Append(ref catalogue_names, field_parts[field_parts_count + 1]);
                                    ArrayUtil.Append(ref catalogue_values, field_parts[field_parts_count + 2]);
                                }
                                else
                                {
                                    _pluginLogger.LogWarnSevere("Create sub folder string field parts are missing");
                                    error_message = "Create sub folder string format is invalid, field parts are missing";
                                    return_code = false;
                                }
                            }
                        }
                    }
                }

                //**********************************************
                // Check if the folder type ID EXISTS
                //**********************************************
                if (return_code)
                {
                    _pluginLogger.LogInfoDetail("Checking folder type id exists");
                    if (string.IsNullOrEmpty(objective_handler.GetObjectNameUsingID(folder_type_id, true)))
                    {
                        _pluginLogger.LogWarnNormal("Folder type definition id is invalid or does not exist");
                        error_message = "Folder type definition id is invalid";
                        return_code = false;
                    }
                }

                //**********************************************
                // Check if the folder ID EXISTS
                //**********************************************
                if (return_code)
                {
                    _pluginLogger.LogInfoNormal("Checking folder {0} for child folder with name: {1}", parent_folder_id, folder_name);
                    // As the comments below state, GetFolderChildIdByName returns "" when nothing
                    // matches, "-1" when the search fails, and the child's id otherwise.
                    folder_child_id = objective_handler.GetFolderChildIdByName(parent_folder_id, folder_name, folder_type_id);

                    //The folder_child_id is empty if the folder with the specified name and type is not found
                    if (string.IsNullOrEmpty(folder_child_id))
                    {
                        if (create_missing_folder)
                        {
                            // Create the sub-folder
                            _pluginLogger.LogInfoNormal("Creating folder in parent folder {0}", parent_folder_id);
                            // CreateFolder fills new_folder_id itself; on failure its
                            // action_message becomes the error message.
                            if (objective_handler.CreateFolder(parent_folder_id, folder_name, folder_type_id, ref new_folder_id, ref action_message))
                            {
                                // Catalogue values are applied only to a folder created here. If
                                // that update fails, the method returns false, but the folder
                                // exists and new_folder_id still holds its id.
                                if (catalogue_id.Length > 0)
                                {
                                    _pluginLogger.LogInfoNormal($"Updating catalogue fields on new folder '{new_folder_id}'");
                                    if (!objective_handler.UpdateObjectCatalogue(new_folder_id, catalogue_id, catalogue_names, catalogue_values, false))
                                    {
                                        _pluginLogger.LogWarnNormal("Update sub folder catalogue fields failed");
                                        error_message = "Update sub folder catalogue fields failed";
                                        return_code = false;
                                    }
                                }
                            }
                            else
                            {
                                _pluginLogger.LogWarnNormal($"Create sub folder failed - {action_message}");
                                error_message = action_message;
                                return_code = false;
                            }
                        }
                        else
                        {
                            _pluginLogger.LogWarnNormal("Search for sub folder returned no matches");
                            error_message = "Search for sub folder returned no matches";
                            return_code = false;
                        }
                    } 
                    else if (folder_child_id=="-1")
                    {
                        //The -1 value returned by GetFolderChildIdByName indicates that an error occurred when trying to find the folder child
                        _pluginLogger.LogWarnNormal("Search for existing folder with matching name failed");
                        error_message = $"Search for folder '{folder_name}' in parent '{parent_folder_id}' failed";
                        return_code = false;
                    }
                    else
                    {
                        //Return the ID of an existing child folder found for the specified parent folder name and type
                        _pluginLogger.LogInfoNormal("Returning folder id {0}", folder_child_id);
                        // An existing folder is returned as found; the catalogue triplets are not
                        // applied to it.
                        new_folder_id = folder_child_id;
                    }
                }

                return return_code;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// Finds or creates a child file from options that ParseCreateSubFileString has already
        /// parsed. It follows the same sequence and result contract as GetSubFolderID. When
        /// check_for_existing_file is false, no search runs and file_child_id stays "", so a new
        /// file is created whenever create_missing_file is true. When both flags are false, the
        /// call fails with "no matches".
        /// </summary>
        internal static bool GetSubFileID(CreateSubFileOptions create_options, bool check_for_existing_file, bool create_missing_file, ref string new_file_id, ref string error_message, Objective_Class objective_handler)
        {
            string file_child_id = "";
            bool return_code = true;
            string action_message = "";
            try
            {
                //**********************************************
                // Check if the file type ID EXISTS
                //**********************************************
                _pluginLogger.LogInfoDetail("Checking file type id exists");
                // An empty name from GetObjectNameUsingID counts as an unknown file type, and
                // nothing further runs.
                if (string.IsNullOrEmpty(objective_handler.GetObjectNameUsingID(create_options.SubFileTypeId, true)))
                {
                    _pluginLogger.LogWarnNormal("File type definition id is invalid or does not exist");
                    error_message = "File type definition id is invalid";
                    return_code = false;
                }

                //**********************************************
                // Check if the file ID EXISTS
                //**********************************************
                if (return_code)
                {
                    if (check_for_existing_file)
                    {
                        _pluginLogger.LogInfoNormal("Checking folder {0} for child file with name: {1}", create_options.ParentFolderId, create_options.SubFileName);
                        file_child_id = objective_handler.GetFolderChildIdByName(create_options.ParentFolderId, create_options.SubFileName, create_options.SubFileTypeId);
                    }
                    
                    //The file_child_id is empty if the folder with the specified name and type is not found
                    if (string.IsNullOrEmpty(file_child_id))
                    {
                        if (create_missing_file)
                        {
                            // Create the file
                            _pluginLogger.LogInfoNormal("Creating file in parent folder {0}", create_options.ParentFolderId);
                            // CreateFile receives the whole options object, so the parsed home
                            // location, disposal, keyword and file number travel with it.
                            if (objective_handler.CreateFile(create_options, out new_file_id, out action_message))
                            {
                                // FieldValues is set only when the parsed string had a catalogue
                                // section, so null here means there is nothing to update.
                                if (create_options.FieldValues != null && create_options.FieldValues.Length > 0)
                                {
                                    _pluginLogger.LogInfoNormal($"Updating catalogue fields on new file {new_file_id}");
                                    // Builds three parallel arrays in the same order, one entry
                                    // per field value, in the shape UpdateObjectCatalogue takes.
                                    var catalogue_ids = Array.ConvertAll(create_options.FieldValues, i => i.CatalogueId);
                                    var catalogue_names = Array.ConvertAll(create_options.FieldValues, i => i.FieldName);
                                    var catalogue_values = Array.ConvertAll(create_options.FieldValues, i => i.FieldValue);
                                    if (!objective_handler.UpdateObjectCatalogue(new_file_id, catalogue_ids, catalogue_names, catalogue_values, false))
                                    {
                                        _pluginLogger.LogWarnNormal("Update sub file catalogue fields failed");
                                        error_message = "Update sub file catalogue fields failed";
                                        return_code = false;
                                    }
                                }
                            }
                            else
                            {
                                _pluginLogger.LogWarnNormal($"Create sub file failed - {action_message}");
                                error_message = action_message;
                                return_code = false;
                            }
                        }
                        else
                        {
                            _pluginLogger.LogWarnNormal("Search for sub file returned no matches");
                            error_message = "Search for sub file returned no matches";
                            return_code = false;
                        }
                    }
                    else if (file_child_id == "-1")
                    {
                        //The -1 value returned by GetFolderChildIdByName indicates that an error occurred when trying to find the file child
                        _pluginLogger.LogWarnNormal("Search for existing file with matching name failed");
                        error_message = $"Search for file '{create_options.SubFileName}' in parent {create_options.ParentFolderId} failed";
                        return_code = false;
                    }
                    else
                    {
                        //Return the ID of an existing child file found for the specified parent folder name and type
                        _pluginLogger.LogInfoNormal("Returning file id {0}", file_child_id);
                        // An existing file is returned as found; its catalogue values are left
                        // unchanged.
                        new_file_id = file_child_id;
                    }
                }

                return return_code;
            }
            catch (Exception ex)
            {
                // Unlike GetSubFolderID, this copies the exception text into error_message.
                _pluginLogger.LogException(ex);
                error_message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Parses "typeId|||name|||homeLocationId|||ATTR=value|||...|||cat||field||value||..." into
        /// CreateSubFileOptions. It walks the segments by hand instead of calling Split. That way,
        /// the first segment after the third that is not a NAME=value attribute ends the walk, and
        /// the whole remainder, including any further "|||", goes to ParseCatalogueFieldValues.
        /// Missing required parts and unknown attributes throw ParseException, which is logged and
        /// rethrown.
        /// </summary>
        public static CreateSubFileOptions ParseCreateSubFileString(string create_sub_file_string)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(create_sub_file_string))
                {
                    throw new ParseException("Create Sub File", "Input string cannot be blank");
                }

                var create_options = new CreateSubFileOptions();

                // Split the string in the string parts
                int start = 0;
                // Each pass takes the text up to the next delimiter. For "T1|||Case
                // 7|||L2|||FILENUMBER=99|||c1||Status||Open", passes 0 to 2 give the type, name
                // and home location, pass 3 sets FileNumber, and pass 4 sees "c1||..." and parses
                // it as triplets.
                for (int index = 0; start < create_sub_file_string.Length; index++)
                {
                    // With no further delimiter, the segment runs to the end of the string.
                    int indexOf = create_sub_file_string.IndexOf(PARTS_DELIMITER, start);
                    if (indexOf == -1)
                    {
                            indexOf = create_sub_file_string.Length;
                        }
                    int position = indexOf - start;
                    string part = create_sub_file_string.Substring(start, position);
                    //Positional string segments
                    if (index < 3)
                    {
                        switch (index)
                        {
                            case 0:
                                _pluginLogger.LogInfoDetail("SubFileTypeId={0}", part);
                                create_options.SubFileTypeId = part;
                                break;
                            case 1:
                                _pluginLogger.LogInfoDetail("SubFileName={0}", part);
                                create_options.SubFileName = part;
                                break;
                            case 2:
                                _pluginLogger.LogInfoDetail("HomeLocationId={0}", part);
                                create_options.HomeLocationId = part;
                                break;
                        }
                    }
                    else if (Regex.IsMatch(part, "^[A-Z]+" + ATTRIBUTE_ASSIGNMENT_STRING, RegexOptions.IgnoreCase))
                    {
                        // Splits into at most two pieces, so a value may itself contain "=".
                        var parts = part.Split(new []{ATTRIBUTE_ASSIGNMENT_STRING}, 2, StringSplitOptions.None);
                        var attribute_name = parts[0];
                        var attribute_value = parts[1];
                        if (string.IsNullOrEmpty(attribute_name))
                        {
                            throw new ParseException("Create Sub File", "Attribute name cannot be blank");
                        }
                        // Names are compared upper-cased, so attribute names are case-insensitive;
                        // any letters-only name outside these three throws.
                        switch (attribute_name.ToUpperInvariant())
                        {
                            case "DISPOSALID":
                                _pluginLogger.LogInfoDetail("DisposalScheduleId={0}", attribute_value);
                                create_options.DisposalScheduleId = attribute_value;
                                break;
                            case "PRIMARYKEYWORD":
                                _pluginLogger.LogInfoDetail("PrimaryKeyword={0}", attribute_value);
                                create_options.PrimaryKeyword = attribute_value;
                                break;
                            case "FILENUMBER":
                                _pluginLogger.LogInfoDetail("FileNumber={0}", attribute_value);
                                create_options.FileNumber = attribute_value;
                                break;
                            default:
                                throw new ParseException("Create Sub File", $"Attribute name '{attribute_name}' is not supported");
                        }
                    }
                    else
                    {
                        //Anything else is assumed to be the end of the string and the remainder 
                        //is assumed to be triplets of catalog ID, field name and value
                        indexOf = create_sub_file_string.Length;
                        part = create_sub_file_string.Substring(start);
                        create_options.FieldValues = ParseCatalogueFieldValues(part);
                    }
                    // Skips over the three delimiter characters. After the last segment, start
                    // passes the string length and the loop ends.
                    start = indexOf + PARTS_DELIMITER.Length;
                }

                // The required parts are checked after the walk. For example, "T1|||Case" gets
                // through parsing and then throws because the home location is blank.
                if (string.IsNullOrWhiteSpace(create_options.SubFileTypeId))
                {
                    throw new ParseException("Create Sub File", "File Type Id part cannot be blank");
                }

                if (string.IsNullOrWhiteSpace(create_options.SubFileName))
                {
                    throw new ParseException("Create Sub File", "File Name part cannot be blank");
                }

                if (string.IsNullOrWhiteSpace(create_options.HomeLocationId))
                {
                    throw new ParseException("Create Sub File", "Home Location Id part cannot be blank");
                }

                return create_options;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                throw;
            }
        }

        /// <summary>
        /// Turns "cat||field||value||cat||field||value" into field values. Each group of three
        /// pieces becomes one entry. The catalogue id and field name must not be blank, but the
        /// value may be empty: "c1||Status||Open||c2||Owner||" gives two entries, the second with
        /// an empty value. Errors are logged and rethrown.
        /// </summary>
        public static CatalogueFieldValue[] ParseCatalogueFieldValues(string field_value_triplets)
        {
            try
            {
                // Blank input throws, so a create-sub-file string whose catalogue section is blank
                // fails here.
                if (string.IsNullOrWhiteSpace(field_value_triplets))
                {
                    throw new ParseException("Catalogue Field Values", "Input string cannot be blank");
                }

                var results = new List<CatalogueFieldValue>();

                // Split the string in the string parts
                var string_parts = field_value_triplets.Split(new[] { CATALOGUE_DELIMITER }, StringSplitOptions.None);
                _pluginLogger.LogInfoDetail("Field parts count = {0}", string_parts.Length);
                // Extract the catalog ID, catalog fields and catalog field values from the string parts
                for (int field_parts_count = 0; field_parts_count < string_parts.Length; field_parts_count += 3)
                {
                    // A partial triplet fails the whole parse. With four pieces, the step starting
                    // at index 3 needs index 5 and throws.
                    if (field_parts_count + 2 >= string_parts.Length)
                    {
                        throw new ParseException("Catalogue Field Values", "Field value parts are missing");
                    }

                    var value = new CatalogueFieldValue();
                    value.CatalogueId = string_parts[field_parts_count];
                    value.FieldName = string_parts[field_parts_count + 1];
                    value.FieldValue = string_parts[field_parts_count + 2];

                    if (string.IsNullOrWhiteSpace(value.CatalogueId))
                    {
                        throw new ParseException("Catalogue Field Values", "Catalogue ID part cannot be blank");
                    }

                    if (string.IsNullOrWhiteSpace(value.FieldName))
                    {
                        throw new ParseException("Catalogue Field Values", "Field Name part cannot be blank");
                    }

                    results.Add(value);
                }

                return results.ToArray();
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                throw;
            }
        }

        /// <summary>
        /// Reverses BuildWorkflowString: "W1 || U2 ||  || " splits on "||" and trims to "W1", "U2",
        /// "" and "". Parts beyond the fourth are ignored, and missing trailing parts become "". On
        /// null input, the exception is logged and the ref values keep what the caller passed in.
        /// </summary>
        internal static void SplitWorkflowString(string workflow_string, ref string workflow_id, ref string slip_owner, ref string slip_title_prefix, ref string slip_comment)
        {
            try
            {
                var parts = workflow_string.Split(new[] {WORKFLOW_STRING_DELIMITER}, StringSplitOptions.None);
                workflow_id = parts.Length > 0 ? parts[0].Trim() : "";
                slip_owner = parts.Length > 1 ? parts[1].Trim() : "";
                slip_title_prefix = parts.Length > 2 ? parts[2].Trim() : "";
                slip_comment = parts.Length > 3 ? parts[3].Trim() : "";
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
            }
        }

        /// <summary>
        /// Splits "name path -obj$ID id" into its trimmed halves. Text without the marker becomes
        /// the name path alone. Only the first two pieces are used, and both outputs are cleared
        /// before parsing begins.
        /// </summary>
        internal static void SplitKeywordIDString(string keyword_object_id_string, ref string keyword_name_path, ref string keyword_id_path)
        {
            try
            {
                keyword_name_path = "";
                keyword_id_path = "";

                var parts = keyword_object_id_string.Split(new[] {OBJECT_NAME_ID_DELIMITER}, StringSplitOptions.None);

                if (parts.Length > 0)
                {
                    keyword_name_path = parts[0].Trim();
                }

                if (parts.Length > 1)
                {
                    keyword_id_path = parts[1].Trim();
                }
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
            }
        }

        /// <summary>
        /// Shows the document type browser modally and disposes of it afterwards. value_out is
        /// filled only when the user clicks OK. The method returns 1 for OK, 0 for Cancel, and -1
        /// for any other result or an exception.
        /// </summary>
        internal static int ShowDocumentTypesForm(DocumentTypeBrowseModes browse_mode, ReturnValueType_Enum value_type, IEnumerable<string> root_object_types, bool expand_top_level_nodes, Objective_Class objective_handler, out string value_out)
        {
            int return_code;
            var result_name = "";
            var result_id = "";
            value_out = "";
            try
            {
                _pluginLogger.LogInfoNormal("Loading Document Types Form");
                using (var form = new DocTypeBrowse_Form(_pluginSettings, _pluginLogger))
                {
                    DialogResult dialog_result = form.ShowForm(browse_mode, root_object_types, expand_top_level_nodes, objective_handler, out result_name, out result_id);
                    if (dialog_result == DialogResult.OK)
                    {
                        value_out = BuildObjectIDString(value_type, result_id, result_name);
                    }
                    return_code = DialogResultToReturnCode(dialog_result);
                }

                return return_code;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return -1;
            }
        }

        /// <summary>
        /// Common mapping for the Show* methods: OK gives 1, Cancel gives 0, and every other
        /// result, such as Abort, gives -1.
        /// </summary>
        static int DialogResultToReturnCode(DialogResult dialog_result)
        {
            switch (dialog_result)
            {
                case DialogResult.OK:
                    return 1;
                case DialogResult.Cancel:
                    return 0;
            }

            return -1;
        }

        /// <summary>
        /// Offers a field's valid values in a pick list, but only for open or closed list policies.
        /// For any other policy, or if the values cannot be fetched, it returns 0 with value_out
        /// "". OK returns 1 even when nothing was selected.
        /// </summary>
        internal static int ShowObjectiveFieldValidValues(string field_id, PluginConnection plugin_connection, int parent_form_hwnd, bool allow_multi_select, out string value_out)
        {
            var return_code = 0;
            value_out = "";
            try
            {
                if (plugin_connection.ObjectiveHandler.GetFieldValidValues(field_id, out PolicyType policy_type, out string[] field_valid_values))
                {
                    if (policy_type == PolicyType.PolicyType_ListClosed || policy_type == PolicyType.PolicyType_ListOpen)
                    {
                        using (var list_form = new ChooseFromList_Form(_pluginSettings, _pluginLogger))
                        {
                            var selected_items = new int[0];
                            // selected_items comes back holding indexes into field_valid_values,
                            // in the order the form returns them.
                            if (list_form.ShowDialog("Select an Item", "Valid Values", ref field_valid_values, allow_multi_select, "", ref selected_items, parent_form_hwnd) == DialogResult.OK)
                            {
                                if (selected_items.Length > 0)
                                {
                                    // Joins the picked values in selection order; indexes [2, 0]
                                    // give value 2, then " || ", then value 0.
                                    for(int index=0; index < selected_items.Length; index++)
                                    {
                                        if (index == 0)
                                        {
                                            value_out = field_valid_values[selected_items[0]];
                                        }
                                        else
                                        {
                                            value_out += OBJECT_STRING_DELIMITER + field_valid_values[selected_items[index]];
                                        }
                                    }
                                }

                                return_code = 1;
                            }
                        }

                    }
                }

                return return_code;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return -1;
            }
        }

        /// <summary>
        /// value_out is a ref parameter that is assigned only on OK, so the caller's earlier value
        /// survives a cancel.
        /// </summary>
        internal static int ShowObjectiveFolderBrowseForm(string parent_folder, bool display_documents, bool expand_search_results, ReturnValueType_Enum value_type, Objective_Class objective_handler, bool allow_multi_value, ref string value_out)
        {
            int return_code;
            string result_name ="";
            string result_id = "";
            try
            {
                _pluginLogger.LogInfoNormal("Loading Objective Folder Browse Form");
                using (var browse_form = new FolderBrowse_Form(_pluginSettings, _pluginLogger))
                {
                    var dialog_result = browse_form.ShowObjectiveFolderBrowseForm(parent_folder, display_documents, expand_search_results, objective_handler, out result_name, out result_id);

                    if (dialog_result == DialogResult.OK)
                    {
                        value_out = BuildObjectIDString(value_type, result_id, result_name);
                    }

                    return_code = DialogResultToReturnCode(dialog_result);
                }

                return return_code;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return -1;
            }
        }

        /// <summary>
        /// Same contract as the other browse forms: the value is built only on OK, and the dialog
        /// result is mapped to 1, 0 or -1.
        /// </summary>
        internal static int ShowObjectiveGroupUserBrowseForm(string parent_group_id, GroupUserBrowseMode_Enum browse_mode, ReturnValueType_Enum value_type, Objective_Class objective_handler,out string value_out)
        {
            string result_name = "";
            string result_id = "";
            value_out = "";
            try
            {
                _pluginLogger.LogInfoNormal("Loading Objective Group/User Browse Form");
                var form = new GroupUserBrowse_Form(_pluginSettings, _pluginLogger);
                var dialog_result = form.ShowObjectiveGroupUserBrowseForm(parent_group_id, browse_mode, objective_handler, out result_name, out result_id);
                if (dialog_result == DialogResult.OK)
                {
                    value_out = BuildObjectIDString(value_type, result_id, result_name);
                }
                return DialogResultToReturnCode(dialog_result);
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return -1;
            }
        }

        /// <summary>
        /// Shows the keyword browser. On OK, it returns the chosen keyword's name path and id in
        /// the "-obj$ID" format that SplitKeywordIDString reads.
        /// </summary>
        internal static int ShowObjectiveKeywordBrowseForm(string keyword_library_id, bool show_libraries, Objective_Class objective_handler, out string value_out)
        {
            int return_code;
            value_out = "";
            try
            {
                _pluginLogger.LogInfoNormal("Loading Objective Keyword Browse Form");
                DialogResult result;
                using (var form = new KeywordBrowse_Form(_pluginSettings, _pluginLogger))
                {
                    string keyword_name = "";
                    string keyword_id = "";
                    string keyword_id_path = "";
                    string keyword_name_path = "";
                    result = form.ShowObjectiveKeywordBrowseForm(keyword_library_id, objective_handler, show_libraries, out keyword_name, out keyword_id, out keyword_id_path, out keyword_name_path);
                    if (result == DialogResult.OK)
                    {
                        value_out = BuildKeywordIDString(keyword_name_path, keyword_id);
                    }
                }
                // The dialog result is kept after the using block has disposed of the form and is
                // mapped only then.
                return_code = DialogResultToReturnCode(result);
                return return_code;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return -1;
            }
        }


        /// <summary>
        /// Uses the same layout as ObjectIdNameString: ("Budgets", "kA42") gives "Budgets -obj$ID
        /// kA42".
        /// </summary>
        private static string BuildKeywordIDString(string keyword_name_path, string keyword_id_path)
        {
            try
            {
                return $"{keyword_name_path} {OBJECT_NAME_ID_DELIMITER} {keyword_id_path}";
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return "";
            }
        }

        /// <summary>
        /// Opens the search form with no parent restriction and no prefilled search field, operator
        /// or value.
        /// </summary>
        internal static int ShowObjectiveSearchForm(ref string[] show_object_types, ReturnValueType_Enum value_type, PluginConnection plugin_connection, bool multi_select, out string value_out)
        {
            return ShowObjectiveSearchForm(ref show_object_types, value_type, plugin_connection, multi_select, null, out value_out, null, null, null);
        }

        /// <summary>
        /// Opens the search form with the first entry of show_object_types as the starting type, or
        /// null when the array is null or empty. Each returned object is formatted by
        /// BuildObjectIDString, and the results are joined with " || ". With ObjectIdNameString,
        /// names ["A","B"] and ids ["x1","x2"] give "A -obj$ID x1 || B -obj$ID x2". object_ids is
        /// indexed in step with object_names, so it must be at least as long.
        /// </summary>
        internal static int ShowObjectiveSearchForm(ref string[] show_object_types, ReturnValueType_Enum value_type, PluginConnection plugin_connection, bool multi_select, string parent_id, out string value_out, string search_field = null, string search_operator = null, string search_value = null)
        {
            int return_code;
            value_out = "";
            try
            {
                string[] object_ids;
                string[] object_names;

                _pluginLogger.LogInfoNormal("Loading Objective Search Form");
                var form = new Search_Form(_pluginSettings, _pluginLogger);
                var result = form.ShowObjectiveSearchForm(CalledFrom_Enum.CalledFrom_KFI, show_object_types, show_object_types?.FirstOrDefault(), plugin_connection.ObjectiveHandler, multi_select, parent_id, out object_ids, out object_names, search_field, search_operator, search_value);

                if (result == DialogResult.OK && object_names!=null && object_ids!=null)
                {
                    for (int returned_object_index=0; returned_object_index < object_names.Length; returned_object_index++)
                    {
                        // While value_out is still empty, the next entry starts it without a
                        // delimiter, so an entry that formats to "" adds no separator.
                        if (string.IsNullOrEmpty(value_out))
                        {
                            value_out = BuildObjectIDString(value_type, object_names[returned_object_index], object_ids[returned_object_index]);
                        }
                        else
                        {
                            value_out = string.Join(OBJECT_STRING_DELIMITER,
                                new[]
                                {
                                    value_out, BuildObjectIDString(value_type, object_names[returned_object_index],
                                        object_ids[returned_object_index])
                                });
                        }
                    }
                }

                return_code = DialogResultToReturnCode(result);
                return return_code;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return -1;
            }            
        }

        /// <summary>
        /// Shows the workflow browser. On OK, it returns the workflow id, slip owner, title prefix
        /// and comment in the string format that SplitWorkflowString reads. The workflow name,
        /// owner name and action message from the form are not used.
        /// </summary>
        internal static int ShowObjectiveWorkflowSlipForm(ref string[] workflow_object_types, Objective_Class objective_handler, out string value_out)
        {
            int return_code;
            value_out = "";

            try
            {
                _pluginLogger.LogInfoNormal("Loading Objective Workflow Slip Form");
                var browse_form = new WorkflowBrowse_Form(_pluginSettings, _pluginLogger);
                string workflow_id, workflow_name, slip_owner, slip_owner_name, slip_title_prefix, slip_comment, action_message;
                var result = browse_form.ShowObjectiveWorkflowBrowseForm(workflow_object_types, objective_handler,
                    out workflow_id, out workflow_name, out slip_owner, out slip_owner_name, out slip_title_prefix,
                    out slip_comment, out action_message);

                if (result == DialogResult.OK)
                {
                    value_out = BuildWorkflowString(workflow_id, slip_owner, slip_title_prefix, slip_comment);
                }

                return_code = DialogResultToReturnCode(result);
                return return_code;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return -1;
            }
        }

        /// <summary>
        /// Joins the four values with " || ". For example, ("W1","U2","","") gives "W1 || U2 ||  ||
        /// ". Empty parts keep their place, so SplitWorkflowString gets the positions back.
        /// </summary>
        internal static string BuildWorkflowString(string workflow_id, string slip_owner, string slip_title_prefix, string slip_comment)
        {
            try
            {
                return string.Join(string.Format(" {0} ", WORKFLOW_STRING_DELIMITER), new []{workflow_id, slip_owner, slip_title_prefix, slip_comment});
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return "";
            }
        }

        /// <summary>
        /// This form reports no dialog result, so success is judged by the value alone: a non-empty
        /// value gives 1, an empty one gives 0, and an exception gives -1 with value_out cleared.
        /// </summary>
        internal static int ShowScannerBatchDocTypesBrowseForm(string scanner_batch_name, PluginConnection plugin_connection, out string value_out)
        {
            try
            {
                var browse_form = new RalroTro.Forms.RalroTroDocTypeBrowse_Form(_pluginSettings, _pluginLogger);
                _pluginLogger.LogInfoNormal("Showing RalroTro Doc Type Browse Form");
                browse_form.ShowRalroTroDocTypeBrowseForm(scanner_batch_name, plugin_connection, out value_out);
                _pluginLogger.LogInfoNormal("Closed RalroTro Doc Type Browse Form");
                return !String.IsNullOrEmpty(value_out) ? 1 : 0;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                value_out = "";
                return -1;
            }
        }

        /// <summary>
        /// Uses the same contract as ShowScannerBatchDocTypesBrowseForm: 1 for a non-empty value, 0
        /// for an empty one, and -1 with value_out cleared on an exception.
        /// </summary>
        internal static int ShowScannerBatchWorkgroupsBrowseForm(string scanner_batch_name, PluginConnection plugin_connection, out string value_out)
        {
            try
            {
                var browse_form = new RalroTro.Forms.RalroTroWorkgroupsBrowse_Form(_pluginSettings, _pluginLogger);
                _pluginLogger.LogInfoNormal("Showing RalroTro Workflow Browse Form");
                browse_form.ShowRalroTroWorkgroupsBrowseForm(scanner_batch_name, plugin_connection, out value_out);
                _pluginLogger.LogInfoNormal("Closed RalroTro Workflow Browse Form");
                return !String.IsNullOrEmpty(value_out) ? 1 : 0;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                value_out = "";
                return -1;
            }
        }

        /// <summary>
        /// Fetches the document's file into the user's temp directory, using the base name
        /// "tmp_obj_doc", and opens it. It returns true once the open has been started, and false
        /// if the fetch fails or the file is not found afterwards.
        /// </summary>
        internal static bool ShowDocument(IntPtr parent_window_handle, string document_id, Objective_Class objective_handler)
        {
            try
            {
                bool result = false;

                string temp_path = Path.GetTempPath();
                string out_file_path = "";

                // Map the object using the API
                if (objective_handler.GetDocumentFile(document_id,temp_path, "tmp_obj_doc", out out_file_path) && File.Exists(out_file_path))
                {
                    var process = new Process();
                    process.Exited += (sender, e) =>
                    {
                        FileSystemUtil.SafeDeleteFile(out_file_path, _pluginLogger);
                    };
                    // Process.Start with a path opens the file in whatever application the shell
                    // associates with its extension.
                    Process.Start(out_file_path);
                    result = true;
                }
                return result;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// Formats an object for output according to value_type: ("Annual Report", "A123") becomes
        /// "Annual Report -obj$ID A123" for ObjectIdNameString. SplitObjectIDString undoes that
        /// format. A value_type outside the three cases gives "".
        /// </summary>
        internal static string BuildObjectIDString(ReturnValueType_Enum value_type, string object_name, string object_id)
        {
            string result = "";
            try
            {
                switch (value_type)
                {
                    case ReturnValueType_Enum.ObjectIdString:
                        result = object_id;
                        break;
                    case ReturnValueType_Enum.ObjectIdNameString:
                        result = $"{object_name} {OBJECT_NAME_ID_DELIMITER} {object_id}";
                        break;
                    case ReturnValueType_Enum.ObjectNameString:
                        result = object_name;
                        break;
                }
                return result;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return "";
            }
        }

        /// <summary>
        /// Returns the image-list index for a tree node's icon, adding the icon the first time its
        /// key is seen. The key is the extension when one is given, so "pdf" and ".pdf" both become
        /// ".pdf"; otherwise the key is the node type name. An extension key holds whatever image
        /// GetNodeIcon produced for the node type that first used it. An exception gives -1.
        /// </summary>
        internal static int GetNodeIconIndex(ImageList image_list, NodeItemType node_type, string file_extension="")
        {
            try
            {
                // Build the key text
                string icon_key_name = "";
                if (!string.IsNullOrEmpty(file_extension))
                {
                    icon_key_name = "." + file_extension.TrimStart('.');
                }

                if (string.IsNullOrEmpty(icon_key_name))
                {
                    switch (node_type)
                    {
                        case NodeItemType.Catalogue:
                            icon_key_name = "Catalogue";
                            break;
                        case NodeItemType.CatalogueField:
                            icon_key_name = "CatalogueField";
                            break;
                        case NodeItemType.Document:
                            icon_key_name = "Document";
                            break;
                        case NodeItemType.ElectronicObject:
                            icon_key_name = "ElectronicObject";
                            break;
                        case NodeItemType.File:
                            icon_key_name = "File";
                            break;
                        case NodeItemType.Folder:
                            icon_key_name = "Folder";
                            break;
                        case NodeItemType.Group:
                            icon_key_name = "Group";
                            break;
                        case NodeItemType.KeywordLibrary:
                            icon_key_name = "KeywordLibrary";
                            break;
                        case NodeItemType.Keyword:
                            icon_key_name = "Keyword";
                            break;
                        case NodeItemType.Location:
                            icon_key_name = "Location";
                            break;
                        case NodeItemType.Repository:
                            icon_key_name = "Repository";
                            break;
                        case NodeItemType.User:
                            icon_key_name = "User";
                            break;
                        case NodeItemType.Workflow:
                            icon_key_name = "Workflow";
                            break;
                    }
                }

                // Check if the image already exists in the image list
                if (!image_list.Images.ContainsKey(icon_key_name))
                {
                    //Get the icon from the System using the extension as the type and add
                    var node_icon = GetNodeIcon(node_type, file_extension);
                    image_list.Images.Add(icon_key_name, node_icon);
                }

                return image_list.Images.IndexOfKey(icon_key_name);
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return -1;
            }
        }

        /// <summary>
        /// For a Document with an extension, asks FormUtil.GetSystemIcon for that extension's icon.
        /// If no extension was given, or no icon came back, it uses the embedded resource for the
        /// node type. A node type outside the switch throws.
        /// </summary>
        internal static Icon GetNodeIcon(NodeItemType node_type, string file_extension="")
        {
            Icon system_icon = null;
            if (node_type == NodeItemType.Document && !string.IsNullOrWhiteSpace(file_extension))
            {
                file_extension = "." + file_extension.TrimStart('.');
                system_icon = FormUtil.GetSystemIcon(file_extension, false);
            }

            if (system_icon == null)
            {
                switch (node_type)
                {
                    case NodeItemType.Catalogue:
                        system_icon = Resources.CatalogueIcon;
                        break;
                    case NodeItemType.CatalogueField:
                        system_icon = Resources.CatalogueFieldIcon;
                        break;
                    case NodeItemType.Document:
                        system_icon = Resources.DocumentIcon;
                        break;
                    case NodeItemType.ElectronicObject:
                        system_icon = Resources.ElectronicObjectIcon;
                        break;
                    case NodeItemType.File:
                        system_icon = Resources.FileIcon;
                        break;
                    case NodeItemType.Folder:
                        system_icon = Resources.FolderIcon;
                        break;
                    case NodeItemType.Group:
                        system_icon = Resources.GroupIcon;
                        break;
                    case NodeItemType.KeywordLibrary:
                        system_icon = Resources.KeywordLibraryIcon;
                        break;
                    case NodeItemType.Keyword:
                        system_icon = Resources.KeywordIcon;
                        break;
                    case NodeItemType.Location:
                        system_icon = Resources.LocationIcon;
                        break;
                    case NodeItemType.Repository:
                        system_icon = Resources.RepositoryIcon;
                        break;
                    case NodeItemType.User:
                        system_icon = Resources.UserIcon;
                        break;
                    case NodeItemType.Workflow:
                        system_icon = Resources.WorkflowIcon;
                        break;
                    default:
                        throw new Exception("Unknown node item type");
                }
            }

            return system_icon;
        }

        /// <summary>
        /// Reads one attribute of an object through a temporary object handle, which is always
        /// released in the finally block. The buffer starts as attribute_size NUL characters, so
        /// its capacity, passed as the buffer length, is at least that size. If no handle can be
        /// obtained, the API error is logged and "" is returned; an exception also gives "".
        /// </summary>
        internal static string GetObjectAttributeValue(string object_id, string attribute_name, int attribute_size)
        {
            try
            {
                var attribute_value = new System.Text.StringBuilder(new string('\0', attribute_size));
                var object_handle = ObjectiveAPI.ObjPBGetObjectHdl(object_id);
                if (object_handle != 0)
                {
                    try
                    {
                        ObjectiveAPI.ObjPBGetObjectAttr(object_handle, attribute_name, attribute_value, attribute_value.Capacity);
                        return attribute_value.ToString();
                    }
                    finally
                    {
                        FreeObjectHandle(ref object_handle);
                    }
                }

                _pluginLogger.LogErrorSevere("Unable to retrieve object attribute: {0}", GetApiErrorMessage());
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
            }
            return "";
        }

        /// <summary>
        /// Reads the user's permission string for the object and checks the character at position
        /// (int)permission_type - 1 for "Y", so the enum values act as 1-based positions; a value
        /// of 3 checks the third character. An API failure logs a user message and returns false.
        /// Unlike most helpers here, exceptions are logged and then rethrown.
        /// </summary>
        internal static bool UserHasPermission(string object_id, string user_id, PermissionTypes permission_type)
        {
            try
            {
                _pluginLogger.LogInfoNormal("Checking object permissions: {0}", object_id);
                var perm_set_string = new System.Text.StringBuilder(new string('\0', MAX_SMALL_VALUE_LENGTH_10));
                // API method gets the permission set for user on an object - returns a string which is 8 characters long, and "Y" means user has that permission
                var api_result = ObjectiveAPI.ObjPBGetUserObjectPrivs(user_id, object_id, perm_set_string);

                string perms = perm_set_string.ToString();
                if (api_result == OBJPB_SUCCESS)
                {
                    _pluginLogger.LogInfoNormal("Permission set = {0}", perms);
                    // A permission_type of 0, or one past the string's length, makes Substring
                    // throw, and the catch block rethrows that exception.
                    return perms.Substring((int)permission_type - 1, 1) == "Y";
                }
                _pluginLogger.LogUserErrorMessage("Failed to find user privileges on {0}", object_id);
                return false;

            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                throw;
            }
        }

        /// <summary>
        /// Reads the API's most recent error text into a buffer and passes it to
        /// LogCustomErrorMessage before returning it. The failure paths in this class call it after
        /// an API call has gone wrong. An exception gives "".
        /// </summary>
        internal static string GetApiErrorMessage()
        {
            try
            {
                var error_message = new System.Text.StringBuilder(new string('\0', MAX_ERROR_LENGTH_255));
                ObjectiveAPI.ObjPBGetErrorMsg(error_message, error_message.Capacity);
                LogCustomErrorMessage(error_message.ToString());                
                return error_message.ToString();
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return "";
            }            
        }

        /// <summary>
        /// Only text containing "-230" produces the extra user message; other messages are not
        /// logged here.
        /// </summary>
        internal static void LogCustomErrorMessage(string api_error_message)
        {
            if (api_error_message != null && api_error_message.Contains("-230"))
            {
                _pluginLogger.LogUserErrorMessage("Error # -230 encountered. This usually indicates that no more documents can be uploaded to the specified folder.");
            }
        }

        /// <summary>
        /// A zero handle means there is nothing to free. Resetting the ref to 0 after freeing means
        /// a second call with the same variable does nothing.
        /// </summary>
        internal static void FreeSearchResults(ref int results_handle)
        {
            try
            {
                if (results_handle != 0)
                {
                    _pluginLogger.LogInfoDetail("Freeing Search Results Handle");
                    ObjectiveAPI.ObjPBFreeSearchResults(results_handle);
                    results_handle = 0;
                }
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
            }
        }

        /// <summary>
        /// Follows the same zero-check-and-reset rule as FreeSearchResults, for catalogue handles.
        /// </summary>
        internal static void FreeCatalogueHandle(ref int catalogue_handle)
        {
            try
            {
                if (catalogue_handle != 0)
                {
                    _pluginLogger.LogInfoDetail("Freeing Catalogue Handle");
                    ObjectiveAPI.ObjPBFreeCatHandle(catalogue_handle);
                    catalogue_handle = 0;
                }
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
            }
        }

        /// <summary>
        /// Resets the caller's variable to 0 after freeing. That is why methods here can call it
        /// both from try and finally blocks without freeing the handle twice.
        /// </summary>
        internal static void FreeObjectHandle(ref int object_handle)
        {
            try
            {
                if (object_handle != 0)
                {
                    _pluginLogger.LogInfoDetail("Freeing Object Handle");
                    ObjectiveAPI.ObjPBFreeObjectHdl(object_handle);
                    object_handle = 0;
                }
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
            }
        }

        /// <summary>
        /// An object counts as valid only when a handle can be obtained, its "date_delete"
        /// attribute reads successfully, and that value is empty. A missing object, a failed read
        /// or any delete date gives false, and the handle is freed in the finally block on every
        /// path.
        /// </summary>
        internal static bool ObjectIsValid(string object_id)
        {
            int api_result, object_handle = 0;
            System.Text.StringBuilder attribute_value;
            bool object_is_valid = false;

            try
            {
                // Loads a handle (pointer) to the objects attribute list
                object_handle = ObjectiveAPI.ObjPBGetObjectHdl(object_id);
                if (object_handle != 0)
                {
                    // Gets the "DATE_DELETE" attribute from the ObjPBAttrs structure in the handle in memory
                    attribute_value = new System.Text.StringBuilder(new string('\0', MAX_VALUE_LENGTH_255));
                    api_result = ObjectiveAPI.ObjPBGetObjectAttr(object_handle, "date_delete", attribute_value, attribute_value.Capacity);
                    var attribute_date = attribute_value.ToString();

                    if (api_result == OBJPB_SUCCESS)
                    {
                        object_is_valid = attribute_date.Length == 0;
                    }
                    else
                    {
                        object_is_valid = false;
                    }
                }
                return object_is_valid;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return false;
            }
            finally
            {
                // Free the handle from memory
                FreeObjectHandle(ref object_handle);
            }
        }

        /// <summary>
        /// Resolves a lookup query of the form "Type/Field/Value" or "Type/Field/Op/Value",
        /// optionally followed by "/AND|OR/Field/Op/Value" groups. For each object found, the
        /// method fills the placeholders in return_format. It returns true with query_results null
        /// when every search value is blank or nothing is found, and false when the search fails. A
        /// malformed query throws ArgumentException to the caller, because nothing here catches it.
        /// </summary>
        internal static bool GetLookupQueryValue(string lookup_query_value, string return_format, Objective_Class objective_handler, out string[] query_results)
        {
            query_results = null;
            _pluginLogger.LogInfoNormal("Parsing lookup query");
            var query_parts = lookup_query_value.SplitStringWithEscaping('/','~').ToList();
            if (query_parts.Count() < 3)
            {
                throw new ArgumentException("Object lookup query must be formatted as {ObjectType}/{SearchField}/{SearchValue} or {ObjectType}/{SearchField}/{Operator}/{SearchValue}", "lookup_query_value");
            }

            // A three-part query gets the default operator "is": "document/Title/Budget" becomes
            // "document/Title/is/Budget".
            if (query_parts.Count() == 3)
            {
                query_parts.Insert(2, "is");
            }
            
            // The queue is consumed left to right: first the search type, then for each condition
            // an operator (except before the first), a field, an operator and a value.
            var enumerator = new Queue<string>(query_parts);

            var search_type = enumerator.Dequeue();

            var search_conditions = new SearchConditions();
            var really_first_condition = true;
            while (enumerator.Count > 0)
            {
                // The first condition is always joined with AND; each later condition must be
                // preceded by AND or OR, so "document/Title/is/Budget/OR/Title/is/Plan" gives two
                // conditions.
                var logical_operator = really_first_condition ?  "AND" :  enumerator.Dequeue();
                really_first_condition = false;

                // A trailing fragment such as "/AND" or "/OR/Title/is" leaves fewer than three
                // parts and throws.
                if (enumerator.Count < 3)
                {
                    throw new ArgumentException("Lookup query part is incomplete, expecting format {SearchField}/{Operator}/{SearchValue}", "lookup_query_value");
                }

                // Each search value goes through the settings' field-placeholder replacement
                // before it is used as the literal.
                var search_condition = new SearchCondition {Field = enumerator.Dequeue(), Operator = enumerator.Dequeue(), Literal = _pluginSettings.ReplaceFieldPlaceholders(enumerator.Dequeue())};

                switch (logical_operator.ToUpperInvariant())
                {
                    case "AND":
                        search_conditions.And(search_condition);
                        break;
                    case "OR":
                        search_conditions.Or(search_condition);
                        break;
                    default:
                        throw new ArgumentException("Unexpected logical operator between query parts, should be AND or OR", "lookup_query_value");
                }
            }
            // If all the search values are empty this is a blank regex field value, so return true and no matched object.
            if (search_conditions.All(c=>string.IsNullOrEmpty(c.Condition.Literal)))
            {
                _pluginLogger.LogInfoNormal("Lookup query search values are blank");
                return true;
            }
            SearchResult[] search_results = null;
            var optimised_lookup_completed = false;
            //Optimise the special case conditions where the lookup search is only for one condition and the search type
            //is on the ObjectID. This means that the lookup is going to be on a specific object. The object find search API
            //function appears to be a lot faster than the general search API function
            if (search_conditions.Count() == 1)
            {
                var search_condition_value = search_conditions.First().Condition;
                if (search_condition_value.Field.Equals("OBJECTID", StringComparison.CurrentCultureIgnoreCase))
                {
                    _pluginLogger.LogInfoNormal($"Using Object ID '{search_condition_value.Literal}'");
                    var object_id = search_condition_value.Literal;

                    if (!String.IsNullOrEmpty(object_id))
                    {
                        search_results = new[] { new SearchResult { ItemId = object_id } };
                        optimised_lookup_completed = true;
                    }
                }
            }

            //Search for matching top-level object using the search conditions
            if (!optimised_lookup_completed)
            {
                // Every other query runs a full search of search_type with these conditions; a
                // failed search logs a user message and returns false.
                if (!objective_handler.SearchObjects(search_type, search_conditions, 50, false, out search_results))
                {
                    _pluginLogger.LogUserErrorMessage("Lookup query failed: " + lookup_query_value);
                    return false;
                }

                _pluginLogger.LogInfoNormal(string.Format("Search return {0} results", search_results.Length));
            }
            // If there is a result, parse the return format string to get all field place holders, then fill in all place holders on the returned string.
            // Once we get these result strings place it in the list and return to source, which will set the field value for all conversions for this field
            // on upload. 
            if (search_results != null && search_results.Any())
            {
                var results = new List<string>();

                foreach (var search_result in search_results.Where(x=>!String.IsNullOrWhiteSpace(x.ItemId)))
                {
                    _pluginLogger.LogInfoNormal("Replacing attribute placeholders in output format '" + return_format + "' for object id '" + search_result.ItemId + "'");
                    // Each "{...}" in return_format is replaced for every result with a non-blank
                    // id. "{Title}" reads an object attribute, and "{cA1:Status}" reads a
                    // catalogue field, so "{Title} ({cA1:Status})" might become "Budget (Open)".
                    // The catalogue prefix must be a lowercase "c", because this regex is
                    // case-sensitive.
                    var result = Regex.Replace(return_format, "\\{((?<catalogue>c[A-Z]\\d+):)?(?<fieldname>[^\\}]+)}", 
                        match => ReplaceAttributePlaceholderMatch(objective_handler, search_result.ItemId, match));
                    _pluginLogger.LogInfoNormal("Lookup result = {0}", result);
                    results.Add(result);
                }
                query_results = results.ToArray();
            }
            return true;
        }

        /// <summary>
        /// Supplies the text for one placeholder. Without a catalogue, TITLE and OBJECTID become
        /// the attribute names "name" and "id_object", and any other field name is passed through
        /// as the attribute name. With a catalogue, the value comes from
        /// GetObjectCatalogueFieldValue. A failed catalogue read logs a warning and gives "".
        /// </summary>
        private static string ReplaceAttributePlaceholderMatch(Objective_Class objective_handler, string object_id, Match match)
        {
            var catalogue = match.Groups["catalogue"].Value;
            var field = match.Groups["fieldname"].Value;
            if (string.IsNullOrEmpty(catalogue))
            {
                switch (field.ToUpperInvariant())
                {
                    case "TITLE":
                        field = "name";
                        break;
                    case "OBJECTID":
                        field = "id_object";
                        break;
                    default:
                        break;
                }
                _pluginLogger.LogInfoNormal("Getting attribute value: ObjectId='" + object_id + "' AttributeId='" + field + "'");
                return GetObjectAttributeValue(object_id, field, MAX_VALUE_LENGTH_255);
            }
            else
            {
                var result = "";
                if (objective_handler.GetObjectCatalogueFieldValue(object_id, catalogue, field, ref result))
                {
                    return result;
                }
                _pluginLogger.LogWarnNormal("Unable to get value for catalogue field placeholder '" + match.Value + "'");
            }

            return "";
        }

        /// <summary>
        /// Adds an alias of the object to parent_folder_id under alias_name and returns the new
        /// alias id. The object handle is loaded first, and the API is called only when that
        /// succeeds. A missing object therefore leaves return_code at -1, so the method returns
        /// false with an empty id. The handle is freed in the finally block.
        /// </summary>
        internal static bool AddAlias(string object_id, string parent_folder_id, string alias_name, out string new_alias_id)
        {
            int object_handle = 0;
            int return_code = -1;
            new_alias_id = "";
            try
            {
                // load the object
                object_handle = ObjectiveAPI.ObjPBGetObjectHdl(object_id);

                if (object_handle != 0)
                {
                    // Buffer sized to OBJECT_ID_SIZE, for the API to write the new alias id into.
                    var alias_id_string = new System.Text.StringBuilder(new string('\0', OBJECT_ID_SIZE));
                                        
                    // Call the API to add the Alias object. We dont need any of the other params.
                    return_code = ObjectiveAPI.ObjPBAddAlias(object_id, parent_folder_id, alias_name, "", "", 0, alias_id_string);

                    // return the new Alias object ID
                    new_alias_id = alias_id_string.ToString();
                }

                return (return_code == OBJPB_SUCCESS);
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return false;
            }
            finally
            {
                FreeObjectHandle(ref object_handle);
            }
        }

        /// <summary>
        /// Writes an audit trail entry for the object, passing the event code as its number. The
        /// optional related object ids and file id default to "". An API failure logs the API's
        /// error text and returns false, and an exception also returns false.
        /// </summary>
        internal static bool AddAuditLogEvent(AuditEventCode audit_event_code, string object_id, string comment, string other_object_id_1 = "", string other_object_id_2 = "", string file_id = "")
        {
            try
            {
                int api_result;

                _pluginLogger.LogInfoNormal($"Writing audit log event: '{comment}'");

                // Log the event method adds an entry into the audit log for the supplied object ID, and uses the comment to add the event details
                api_result = ObjectiveAPI.ObjPBLogAuditTrailEvent((int) audit_event_code, object_id, comment, other_object_id_1, other_object_id_2, file_id);

                if (api_result != OBJPB_SUCCESS)
                {
                    _pluginLogger.LogInfoNormal("Error adding event to audit trail: " + GetApiErrorMessage());
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return false;
            }
        }
    }
}
