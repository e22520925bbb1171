/*
 * Parses and builds the delimited strings the plugin passes around: object name/id pairs,
 * sub-folder and sub-file creation specs, catalogue field triplets, workflow slip strings and
 * lookup queries. It also opens the browse, search and pick-list forms, turns their dialog results
 * into 1/0/-1 codes, and wraps direct ObjectiveAPI calls for attributes, privileges, aliases and
 * audit events. Initialise stores settings and a logger in static fields that the logging, form
 * and lookup methods read, so it must run first. Folder and file creation is delegated to an
 * Objective_Class handler passed in by the caller. The API wrappers open integer handles and
 * release them through the Free methods, usually in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PriraTor.PluginUtils.Common;
using ObjectivePlugin.Objective;
using ObjectivePlugin.Plugin.Exceptions;

namespace ObjectivePlugin.Plugin
{
    /// <summary>
    /// Keeps no per-instance state: the only mutable state is the two static fields set by
    /// Initialise, shared by every caller in the process.
    /// </summary>
    public static class ObjectiveHelper
    {
        #region Private properties

        /// <summary>
        /// Set by Initialise. Each form method hands it to the form's constructor, and
        /// GetLookupQueryValue uses it to replace placeholders in search values.
        /// </summary>
        private static PluginSettings _pluginSettings;
        /// <summary>
        /// Set by Initialise. Catch blocks and progress messages write through it, so a call made
        /// before Initialise that reaches a log statement fails with a NullReferenceException
        /// instead of returning its usual error value.
        /// </summary>
        private static PluginLogger _pluginLogger;

        // Objective API return codes
        public const int OBJPB_SUCCESS = 0;

        // Objective API buffer size constants
        public const int MAX_SMALL_VALUE_LENGTH_10 = 10;
        /// <summary>
        /// Capacity of the buffer that AddAlias hands to ObjPBAddAlias to receive the new alias id.
        /// </summary>
        public const int OBJECT_ID_SIZE = 32;
        /// <summary>
        /// Buffer size for error text in GetApiErrorMessage and GetApiErrorMessageEx, for the
        /// date_delete read in ObjectIsValid, and for attribute placeholders in lookup results.
        /// </summary>
        public const int MAX_VALUE_LENGTH_255 = 255;
        public const int MAX_ERROR_LENGTH_255 = 255;
        public const int MAX_SHORT_LIST_LENGTH_2000 = 2000;
        public const int MAX_LIST_LENGTH_25000 = 25000;

        // Misc
        private const string PARTS_DELIMITER = "|||";
        /// <summary>
        /// Separates catalogue id, field name and value inside a triplet list. Because "||" is a
        /// prefix of "|||", mixed strings are split on "|||" first and only the triplet section on
        /// "||"; splitting the other way round would cut the part delimiters apart.
        /// </summary>
        private const string CATALOGUE_DELIMITER = "||";

        /// <summary>
        /// Separates an attribute name from its value in the optional DisposalID, PrimaryKeyword
        /// and FileNumber parts of a create-sub-file string.
        /// </summary>
        private const string ATTRIBUTE_ASSIGNMENT_STRING = "=";

        /// <summary>
        /// Marker between an object's name and id in a combined string. The Build methods put a
        /// space on each side, for example "Minutes -obj$ID X", and the split methods Trim both
        /// halves so the padding does not survive a round trip.
        /// </summary>
        private const string OBJECT_NAME_ID_DELIMITER = "-obj$ID";
        /// <summary>
        /// Decides whether a bare string with no name/id marker is an id. It is anchored only at
        /// the start and is applied case-insensitively, so any string beginning with an optional
        /// listed prefix, then A, B or C, then at least one digit counts as an id, whatever
        /// follows.
        /// </summary>
        private const string OBJECT_TYPE_PREFIX_REGEX = @"^(c|dkwl|dotd|duot|eobj|f|q|j|k|r|t|tsys|g|u)?[ABC][0-9]{1,30}";

        /// <summary>
        /// Used by ShowObjectiveFieldValidValues and ShowObjectiveSearchForm to join several
        /// selections into one returned value.
        /// </summary>
        private const string OBJECT_STRING_DELIMITER = " || "; // can be used for combined strings of objects (e.g. two users) or 
        //for a single control, E,G combining Catalogue ID + Catalogue field
        private const string WORKFLOW_STRING_DELIMITER = "||";

        #endregion

        #region Address Settings Enums

        internal enum SettingsSection_Enum
        {
            SettingsSection_Global = 0,
            SettingsSection_Job = 1,
            settingssection_Kfi = 2,
            SettingsSection_KfiField = 3,
            SettingsSection_Upload = 4
        }

        /// <summary>
        /// Result of GetObjectTypeFromObjectId. ObjectType_Unknown is returned for an id of valid
        /// shape whose letter prefix is not recognised; a malformed id throws instead.
        /// </summary>
        internal enum ObjectType_Enum
        {
            ObjectType_Catalogue = 0,
            ObjectType_CustomField = 1,
            ObjectType_CustomObjectType = 2,
            ObjectType_Document = 3,
            ObjectType_ElectronicObject = 4,
            ObjectType_Folder = 5,
            ObjectType_Group = 6,
            ObjectType_File = 7,
            ObjectType_FilePart = 8,
            ObjectType_Keyword = 9,
            ObjectType_KeywordLibrary = 10,
            ObjectType_Repository = 11,
            ObjectType_SystemField = 12,
            ObjectType_SystemObjectType = 13,
            ObjectType_User = 14,
            ObjectType_Unknown = 15
        }

        /// <summary>
        /// Passed unchanged to the group/user browse form to choose what it lists.
        /// </summary>
        internal enum GroupUserBrowseMode_Enum
        {
            GroupsOnly = 0,
            UsersOnly = 1,
            Both = 2
        }

        /// <summary>
        /// Tells the search form which caller opened it. ShowObjectiveSearchForm here always passes
        /// CalledFrom_KFI.
        /// </summary>
        internal enum CalledFrom_Enum
        {
            CalledFrom_KFI = 0,
            CalledFrom_Upload = 1
        }

        /// <summary>
        /// AddAuditLogEvent casts these values to int and passes them straight to
        /// ObjPBLogAuditTrailEvent. The explicit numbers, not the member order, are what the API
        /// receives, so the members must not be renumbered or left to implicit values.
        /// </summary>
        internal enum AuditEventCode
        {
            ApprovalCanceled = 704,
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
            AlarmTriggered = 612,
        }

        #endregion

        #region Mapped KFI Functions

        /// <summary>
        /// Chooses what BuildObjectIDString returns for a selection: the id alone, the name alone,
        /// or both joined by the name/id marker.
        /// </summary>
        internal enum ReturnValueType_Enum
        {
            ObjectIdString = 0,
            ObjectIdNameString = 1,
            ObjectNameString = 2
        }

        /// <summary>
        /// Identifies tree node kinds for icon lookup. GetNodeIconIndex maps each member to an
        /// image-list key, and GetNodeIcon maps it to a resource icon.
        /// </summary>
        internal enum NodeItemType
        {
            Catalogue = 0,
            CatalogueField = 1,
            Document = 2,
            ElectronicObject = 3,
            Folder = 4,
            File = 5,
            Group = 6,
            KeywordLibrary = 7,
            Keyword = 8,
            Location = 9,
            Repository = 10,
            User = 11,
            Workflow = 12,
        }

        #endregion

        #region Accessible functions

        /// <summary>
        /// Initialise method: call after constructing plugin class instance to pass in required variables.
        /// </summary>
        /// <param name="settings">The Plugin Settings</param>
        /// <param name="logger">The plugin logger</param>
        public static void Initialise(PluginSettings settings, PluginLogger logger)
        {
            // Overwrites any earlier values. Because the fields are static, a later Initialise
            // call changes the settings and logger for every subsequent call, including forms
            // opened afterwards.
            _pluginSettings = settings;
            _pluginLogger = logger;
        }

        internal static string GetObjectIdFromString(string object_id_string)
        {
            string object_name = "";
            string object_id = "";

            // Name and version are discarded. For "Minutes -obj$ID X,3" this returns "X"; for a
            // bare string that does not match the id pattern it returns "".
            SplitObjectIDString(object_id_string, out object_name, out object_id);

            return object_id;
        }

        internal static void SplitObjectIDString(string object_id_string, out string object_name, out string object_id)
        {
            string version_number;
            // Calls the three-output overload and drops the version number.
            SplitObjectIDString(object_id_string, out object_name, out object_id, out version_number);
        }

        internal static void SplitObjectIDString(string object_id_string, out string object_name, out string object_id,
            out string version_number)
        {
            // Outputs are cleared first, so early returns, the warning branch and the catch all
            // leave empty strings rather than stale values.
            object_name = "";
            object_id = "";
            version_number = "";
            try
            {
                // Null, empty or whitespace input gives three empty outputs and logs nothing.
                if (string.IsNullOrWhiteSpace(object_id_string))
                    return;

                // StringSplitOptions.None keeps empty pieces, so a string ending in the marker
                // still gives two parts, the second (the id) being empty.
                string[] obj_name_id_parts = object_id_string.Split(new[] { OBJECT_NAME_ID_DELIMITER },
                    StringSplitOptions.None);

                // With no marker, the prefix regex decides whether the whole string is an id or a
                // name. For example "fA12" (prefix f, then A and digits) becomes the id with an
                // empty name, while "Minutes" becomes the name with an empty id.
                if (ArrayUtil.Length(obj_name_id_parts) == 1)
                {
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
                else if (ArrayUtil.Length(obj_name_id_parts) == 2)
                {
                    // Both halves are trimmed to remove the spaces that BuildObjectIDString and
                    // BuildKeywordIDString put around the marker.
                    object_name = obj_name_id_parts[0].Trim();
                    object_id = obj_name_id_parts[1].Trim();
                }
                else
                {
                    // Two or more markers give three or more parts. The outputs stay empty and
                    // only a warning is logged; nothing is thrown.
                    _pluginLogger.LogWarnSevere(
                        @"Object ID string is invalid: {0}", object_id_string);
                    return;
                }

                // A comma in the id separates a version: "X,3" gives id "X" and version "3". Only
                // the first two comma pieces are read, so in "X,3,4" the "4" is dropped.
                if (object_id.Contains(","))
                {
                    var parts = object_id.Split(',');
                    object_id = parts[0];
                    version_number = parts[1];
                }
            }
            catch (Exception ex_error)
            {
                // Exceptions are logged and swallowed, and the outputs keep whatever was assigned
                // before the failure.
                _pluginLogger.LogException(ex_error);
            }
        }

        internal static ObjectType_Enum GetObjectTypeFromObjectId(string object_id)
        {
            // The whole id must be letters, then A, B or C, then digits, with nothing after, in
            // any case. Backtracking makes the last letter before the digits the A/B/C letter:
            // "dkwlA5" gives prefix "dkwl", "A5" gives no prefix, and "CA5" gives prefix "C".
            Match m = Regex.Match(object_id, @"^(?<prefix>[A-Z]+)?[ABC]\d+$", RegexOptions.IgnoreCase);
            if (!m.Success)
            {
                // Anything else, including a string that still holds a name/id marker or has
                // trailing text, throws a plain Exception rather than returning
                // ObjectType_Unknown.
                throw new Exception("Invalid object type id: " + object_id);
            }
            // The prefix is upper-cased so that lower-case input hits the same labels. An absent
            // prefix yields an empty group value, which maps to a document.
            switch (m.Groups["prefix"].Value.NonNull().ToUpperInvariant())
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

        internal static bool IsObjectIDString(string input_value)
        {
            // A null input throws NullReferenceException. Only the presence of the marker is
            // tested, not whether a name or id surrounds it.
            if (input_value.Contains(OBJECT_NAME_ID_DELIMITER))
                return true;

            return false;
        }

        /// <summary>
        /// Finds the sub-folder of parent_folder_id described by create_sub_folder_string, creating
        /// it when it is absent and create_missing_folder is true. It returns true with
        /// new_folder_id set to the existing or new folder, and false with error_message set when a
        /// step fails. When the catalogue update fails, the folder already exists and new_folder_id
        /// holds it, yet false is returned. A caught exception returns false with error_message
        /// left empty.
        /// </summary>
        internal static bool GetSubFolderID(string create_sub_folder_string, string parent_folder_id,
            bool create_missing_folder, ref string new_folder_id, ref string error_message,
            Objective.Objective_Class objective_handler)
        {
            string folder_type_id = "";
            string folder_name = "";
            string[] catalogue_ids = new string[0];
            string[] field_names = new string[0];
            string[] field_values = new string[0];
            string[] obj_parts;
            string[] field_parts;
            string uploaded_folder_id = "";
            string string_return = "";
            bool keep_going = true;

            try
            {
                error_message = "";
                // The input string is PARTS_DELIMITER-delimited and contains
                // 1) folder type 
                // 2) folder name
                // These may be followed by catalogue delimited triplets, each containing
                // 1) the catalogue ID
                // 2) the field name
                // 3) the corresponding value
                // Do a trim on it first just to deal with any accidental spaces
                obj_parts = create_sub_folder_string.Trim().Split(new[]{PARTS_DELIMITER}, 3, StringSplitOptions.None);
                // The split is capped at three pieces, so the whole triplet section stays in
                // obj_parts[2] even though it contains "||". "T|||Minutes|||C||Status||Open" gives
                // type "T", name "Minutes" and "C||Status||Open". With a single part, type and
                // name stay empty.
                if (obj_parts.Length > 1)
                {
                    folder_type_id = obj_parts[0];
                    folder_name = obj_parts[1];

                    if (obj_parts.Length > 2 && !string.IsNullOrEmpty(obj_parts[2]))
                    {
                        // Each step of three moves one triplet into the parallel arrays:
                        // "C||Status||Open||C||Priority||High" adds two entries to each array,
                        // with index i of every array describing one field.
                        field_parts = obj_parts[2].Split(new[]{CATALOGUE_DELIMITER}, StringSplitOptions.None);
                        _pluginLogger.LogInfoDetail("Field parts = {0}", obj_parts[2]);
                        _pluginLogger.LogInfoDetail("Field parts count = {0}", field_parts.Length);
                        for (int idx = 0; idx < field_parts.Length; idx += 3)
                        {
                            // An incomplete trailing triplet sets the error and blocks the later
                            // steps. Complete triplets before it have already been appended, and
                            // the loop still runs to its end.
                            if (idx + 2 < field_parts.Length)
                            {
                                ArrayUtil.Append(ref catalogue_ids, field_parts[idx]);
                                ArrayUtil.Append(ref field_names, field_parts[idx + 1]);
                                ArrayUtil.Append(ref field_values, field_parts[idx + 2]);
                            }
                            else
                            {
                                _pluginLogger.LogWarnSevere("Create sub folder string field parts are missing");
                                error_message = "Create sub folder string format is invalid, field parts are missing";
                                keep_going = false;
                            }
                        }
                    }
                }

                if (keep_going)
                {
                    // Check the folder type id is valid
                    _pluginLogger.LogInfoDetail("Checking folder type id exists");
                    // An empty name lookup is read as the folder type id not resolving to any
                    // object, so no search or creation happens.
                    if (string.IsNullOrEmpty(objective_handler.GetObjectNameUsingID(folder_type_id, true)))
                    {
                        _pluginLogger.LogWarnNormal("Folder type definition id is invalid or does not exist");
                        error_message = "Folder type definition id is invalid";
                        keep_going = false;
                    }
                }

                if (keep_going)
                {
                    _pluginLogger.LogInfoNormal("Checking folder {0} for child folder with name: {1}",
                        parent_folder_id, folder_name);
                    // The handler's result has three meanings: empty means no child with that name
                    // and type, "-1" means the search itself failed, and anything else is the id
                    // of an existing folder. An existing folder is returned without its catalogue
                    // fields being touched.
                    uploaded_folder_id = objective_handler.GetFolderChildIdByName(parent_folder_id, folder_name,
                        folder_type_id);
                    if (string.IsNullOrEmpty(uploaded_folder_id))
                    {
                        if (create_missing_folder)
                        {
                            _pluginLogger.LogInfoNormal("Creating folder in parent folder {0}", parent_folder_id);
                            // CreateFolder fills new_folder_id on success and string_return with
                            // failure text otherwise; that text becomes error_message.
                            if (objective_handler.CreateFolder(parent_folder_id, folder_name, folder_type_id,
                                    ref new_folder_id, ref string_return))
                            {
                                // Only call this if there are values to set because we are blindly setting existing values
                                if (catalogue_ids.Length > 0)
                                {
                                    _pluginLogger.LogInfoNormal("Updating catalogue fields on new folder '{0}'",
                                        new_folder_id);
                                    // The three arrays are passed in matching order, so index i of
                                    // each describes the same field. The update only runs for a
                                    // newly created folder.
                                    if (objective_handler.UpdateObjectCatalogue(new_folder_id, catalogue_ids, field_names,
                                            field_values,
                                            false) == false)
                                    {
                                        _pluginLogger.LogWarnNormal(
                                            "Update sub folder catalogue fields failed");
                                        error_message = "Update sub folder catalogue fields failed";
                                        keep_going = false;
                                    }
                                }
                            }
                            else
                            {
                                _pluginLogger.LogWarnNormal(
                                    @"Create sub folder failed - {0}", string_return);
                                error_message = string_return;
                                keep_going = false;
                            }
                        }
                        else
                        {
                            _pluginLogger.LogWarnNormal("Search for sub folder returned no matches");
                            error_message = "Search for sub folder returned no matches";
                            keep_going = false;
                        }
                    }
                    else if (uploaded_folder_id == @"-1")
                    {
                        _pluginLogger.LogWarnNormal(@"Search for existing folder with matching name failed");
                        error_message = $"Search for folder '{folder_name}' in parent '{parent_folder_id}' failed";
                        keep_going = false;
                    }
                    else
                    {
                        // An existing folder is reused as-is, even when the input string carried
                        // catalogue values.
                        _pluginLogger.LogInfoNormal("Returning folder id {0}", uploaded_folder_id);
                        new_folder_id = uploaded_folder_id;
                    }
                }

                return keep_going;
            }
            catch (Exception ex_error)
            {
                _pluginLogger.LogException(ex_error);
                return false;
            }
        }


        /// <summary>
        /// Follows the same resolve-or-create flow as GetSubFolderID, but driven by parsed
        /// CreateSubFileOptions. When check_for_existing_file is false, no search is made and
        /// sub_file_id stays empty. The method then creates the file, or fails with the no-match
        /// message if create_missing_file is also false. Unlike the folder version, a caught
        /// exception's message is copied into error_message.
        /// </summary>
        internal static bool GetSubFileID(CreateSubFileOptions create_options, bool check_for_existing_file,
            bool create_missing_file,
            ref string new_file_id, ref string error_message, Objective.Objective_Class objective_handler)
        {
            string sub_file_id = "";

            try
            {
                bool keep_going = true;

                // Check the file type id is valid
                _pluginLogger.LogInfoDetail("Checking file type id exists");
                // The type id is checked before any search or creation, so an invalid type fails
                // before anything is changed on the server.
                if (string.IsNullOrEmpty(objective_handler.GetObjectNameUsingID(create_options.SubFileTypeId, true)))
                {
                    _pluginLogger.LogWarnNormal("File type definition id is invalid or does not exist");
                    error_message = "File type definition id is invalid";
                    keep_going = false;
                }

                if (keep_going)
                {
                    if (check_for_existing_file)
                    {
                        _pluginLogger.LogInfoNormal(@"Checking folder {0} for child file with name: {1}",
                            create_options.ParentFolderId,
                            create_options.SubFileName);
                        sub_file_id = objective_handler.GetFolderChildIdByName(create_options.ParentFolderId,
                            create_options.SubFileName,
                            create_options.SubFileTypeId);
                    }

                    // sub_file_id is empty both when the search found nothing and when no search
                    // was made.
                    if (string.IsNullOrEmpty(sub_file_id))
                    {
                        if (create_missing_file)
                        {
                            string string_return = "";

                            _pluginLogger.LogInfoNormal("Creating file in parent folder {0}", create_options.ParentFolderId);
                            // CreateFile receives the whole options object, so the home location,
                            // disposal schedule, primary keyword and file number parsed by
                            // ParseCreateSubFileString travel with it.
                            if (objective_handler.CreateFile(create_options, out new_file_id, out string_return))
                            {
                                // Only call this if there are values to set because we are blindly setting existing values
                                if (create_options.FieldValues != null && create_options.FieldValues.Length > 0)
                                {
                                    _pluginLogger.LogInfoNormal("Updating catalogue fields on new file {0}", new_file_id);

                                    // The CatalogueFieldValue records are unzipped into three
                                    // parallel arrays because UpdateObjectCatalogue takes
                                    // catalogue ids, field names and values separately, matched by
                                    // index.
                                    var cat_ids_array = Array.ConvertAll(create_options.FieldValues, i => i.CatalogueId);
                                    var field_name_array = Array.ConvertAll(create_options.FieldValues, i => i.FieldName);
                                    var field_value_array = Array.ConvertAll(create_options.FieldValues, i => i.FieldValue);
                                    
                                    if (objective_handler.UpdateObjectCatalogue(new_file_id, cat_ids_array, field_name_array,
                                            field_value_array, false) == false)
                                    {
                                        _pluginLogger.LogWarnNormal("Update sub file catalogue fields failed");
                                        error_message = "Update sub file catalogue fields failed";
                                        keep_going = false;
                                    }
                                }
                            }
                            else
                            {
                                _pluginLogger.LogWarnNormal(@"Create sub file failed - {0}", string_return);
                                error_message = string_return;
                                keep_going = false;
                            }
                        }
                        else
                        {
                            _pluginLogger.LogWarnNormal("Search for sub file returned no matches");
                            error_message = "Search for sub file returned no matches";
                            keep_going = false;
                        }
                    }
                    else if (sub_file_id == @"-1")
                    {
                        // As in GetSubFolderID, "-1" from GetFolderChildIdByName signals a failed
                        // search rather than a missing file.
                        _pluginLogger.LogWarnNormal(@"Search for existing file with matching name failed");
                        error_message = $"Search for file '{create_options.SubFileName}' in parent {create_options.ParentFolderId} failed";
                        keep_going = false;
                    }
                    else
                    {
                        _pluginLogger.LogInfoNormal("Returning file id {0}", sub_file_id);
                        // An existing file is returned without its catalogue fields being updated.
                        new_file_id = sub_file_id;
                    }
                }

                return keep_going;
            }
            catch (Exception ex_error)
            {
                _pluginLogger.LogException(ex_error);
                error_message = ex_error.Message;
                return false;
            }
        }

        /// <summary>
        /// Scans for "|||" with IndexOf rather than Split so that, once the catalogue section is
        /// reached, the rest of the string can be taken whole, delimiters and all. Any parse error
        /// is logged and rethrown, so callers must catch ParseException or any other exception
        /// raised here.
        /// </summary>
        public static CreateSubFileOptions ParseCreateSubFileString(string create_sub_file_string)
        {
            try
            {
                // Blank input is rejected before any parsing.
                if (string.IsNullOrWhiteSpace(create_sub_file_string))
                {
                    throw new ParseException("Create Sub File", "Input string cannot be blank");
                }

                var result = new CreateSubFileOptions();

                // Usage: {file type id}|||{file name}|||{location id}|||(DisposalID={disposal schedule id}|||)(PrimaryKeyword={primary keyword object id}|||)(FileNumber={file number}|||){catalogue triplets}

                // {file type id}|||{file name}|||{location id}|||
                // DisposalID={disposal schedule id}|||
                // PrimaryKeyword={primary keyword object id}|||
                // FileNumber={file number}|||
                // {catalogue guide ID}||{field name}||{value to insert}||{catalogue guide ID}||{field name}||{value to insert}
                int pos = 0;
                int idx = 0;
                // pos marks the start of the current part and idx counts parts. The loop stops
                // once pos reaches or passes the end, so a trailing "|||" adds no empty part.
                while (pos < create_sub_file_string.Length)
                {
                    int next_pos = create_sub_file_string.IndexOf(PARTS_DELIMITER, pos);
                    if (next_pos == -1)
                    {
                        // The last part has no following delimiter and runs to the end of the
                        // string.
                        next_pos = create_sub_file_string.Length;
                    }

                    int copy_length = next_pos - pos;

                    string part = create_sub_file_string.Substring(pos, copy_length);

                    // The first three parts are always positional, even if they look like
                    // Name=value. For "T|||Minutes|||L|||FileNumber=7|||C||Status||Open", parts 0
                    // to 2 fill type, name and home location, part 3 sets FileNumber to "7", and
                    // part 4 does not match the attribute pattern, so everything from "C||" on
                    // becomes the field values.
                    if (idx < 3)
                    {
                        switch (idx)
                        {
                            case 0:
                                _pluginLogger.LogInfoDetail("SubFileTypeId={0}", part);
                                result.SubFileTypeId = part;
                                break;
                            case 1:
                                _pluginLogger.LogInfoDetail("SubFileName={0}", part);
                                result.SubFileName = part;
                                break;
                            case 2:
                                _pluginLogger.LogInfoDetail("HomeLocationId={0}", part);
                                result.HomeLocationId = part;
                                break;
                        }
                    }
                    else if (Regex.IsMatch(part, @"^[A-Z]+=", RegexOptions.IgnoreCase))
                    {
                        var parts = part.Split(new[]{ATTRIBUTE_ASSIGNMENT_STRING}, 2, StringSplitOptions.None);
                        string attrib_name = parts[0];
                        string value = parts[1];

                        if (String.IsNullOrEmpty(attrib_name))
                        {
                            throw new ParseException("Create Sub File", "Attribute name cannot be blank");
                        }

                        // Attribute names match in any case. A repeated attribute overwrites the
                        // earlier value, an empty value such as "DisposalID=" is stored as an
                        // empty string, and an unknown name throws.
                        switch (attrib_name.ToUpperInvariant())
                        {
                            case "DISPOSALID":
                                _pluginLogger.LogInfoDetail("DisposalScheduleId={0}", value);
                                result.DisposalScheduleId = value;
                                break;
                            case "PRIMARYKEYWORD":
                                _pluginLogger.LogInfoDetail("PrimaryKeyword={0}", value);
                                result.PrimaryKeyword = value;
                                break;
                            case "FILENUMBER":
                                _pluginLogger.LogInfoDetail("FileNumber={0}", value);
                                result.FileNumber = value;
                                break;
                            default:
                                throw new ParseException("Create Sub File", $"Attribute name '{attrib_name}' is not supported");
                        }
                    }
                    else
                    {
                        // Moving next_pos to the end makes pos pass the length after the increment
                        // below, which ends the loop; nothing after the catalogue section is read
                        // as an attribute.
                        next_pos = create_sub_file_string.Length;
                        part = create_sub_file_string.Substring(pos);
                        // A malformed catalogue section throws inside ParseCatalogueFieldValues
                        // and aborts the whole parse.
                        result.FieldValues = ParseCatalogueFieldValues(part);
                    }

                    pos = next_pos + PARTS_DELIMITER.Length;
                    idx++;
                }

                // The required-part checks run after the loop, so a string with fewer than three
                // parts, or with a blank one, fails here. "T|||Minutes" leaves HomeLocationId
                // unset and throws.
                if (string.IsNullOrWhiteSpace(result.SubFileTypeId))
                {
                    throw new ParseException("Create Sub File", $"File Type Id part cannot be blank");
                }
                if (string.IsNullOrWhiteSpace(result.SubFileName))
                {
                    throw new ParseException("Create Sub File", $"File Name part cannot be blank");
                }
                if (string.IsNullOrWhiteSpace(result.HomeLocationId))
                {
                    throw new ParseException("Create Sub File", $"Home Location Id part cannot be blank");
                }

                return result;
            }
            catch (Exception ex)
            {
                // Rethrown with throw; so the original exception and stack trace reach the caller.
                _pluginLogger.LogException(ex);
                throw;
            }

        }

        /// <summary>
        /// Returns entries in input order. Duplicate catalogue/field pairs are kept as separate
        /// entries, and any fault is logged and rethrown.
        /// </summary>
        public static CatalogueFieldValue[] ParseCatalogueFieldValues(string field_value_triplets)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(field_value_triplets))
                {
                    throw new ParseException("Catalogue Field Values", "Input string cannot be blank");
                }

                var result = new List<CatalogueFieldValue>();

                // {catalogue guide ID}||{field name}||{value to insert}||{catalogue guide ID}||{field name}||{value to insert}
                string[] parts = field_value_triplets.Split(new[] { CATALOGUE_DELIMITER }, StringSplitOptions.None);
                _pluginLogger.LogInfoDetail("Field parts count = {0}", parts.Length);
                // Parts are consumed three at a time, so a count that is not a multiple of three
                // throws. "C||Status||Open||C||Priority" has five parts and fails on the second
                // triplet. "C||Status||" splits into three parts and yields one entry with an
                // empty value.
                for (int idx = 0; idx < parts.Length; idx += 3)
                {
                    if (idx + 2 >= parts.Length)
                    {
                        throw new ParseException("Catalogue Field Values", "Field value parts are missing");
                    }

                    CatalogueFieldValue ctlg_field = new CatalogueFieldValue
                    {
                        CatalogueId = parts[idx],
                        FieldName = parts[idx + 1],
                        FieldValue = parts[idx + 2]
                    };

                    // Catalogue id and field name must be non-blank; the value is not checked, so
                    // an empty value is accepted.
                    if (string.IsNullOrWhiteSpace(ctlg_field.CatalogueId))
                    {
                        throw new ParseException("Catalogue Field Values", $"Catalogue ID part cannot be blank");
                    }

                    if (string.IsNullOrWhiteSpace(ctlg_field.FieldName))
                    {
                        throw new ParseException("Catalogue Field Values", $"Field Name part cannot be blank");
                    }

                    result.Add(ctlg_field);
                }

                return result.ToArray();
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                throw;
            }

        }

        /// <summary>
        /// Inverse of BuildWorkflowString: the builder pads "||" with spaces, and each piece is
        /// trimmed here. Pieces after the fourth are ignored. A null workflow_string throws inside
        /// the try, is logged, and leaves the ref arguments holding whatever the caller passed in.
        /// </summary>
        internal static void SplitWorkflowString(string workflow_string, ref string workflow_id, ref string slip_owner,
            ref string slip_title_prefix, ref string slip_comment)
        {
            // assumes that the workflow string is in the format WorkflowId||[SlipOwnerGroupId||SlipTitlePrefix||SlipNote]
            // but works fine if all the options are not provided
            try
            {
                string[] workflow_parts = workflow_string.Split(new[] { WORKFLOW_STRING_DELIMITER },
                    StringSplitOptions.None);
                workflow_id = workflow_parts.Length > 0 ? workflow_parts[0].Trim() : "";
                slip_owner = workflow_parts.Length > 1 ? workflow_parts[1].Trim() : "";
                slip_title_prefix = workflow_parts.Length > 2 ? workflow_parts[2].Trim() : "";
                slip_comment = workflow_parts.Length > 3 ? workflow_parts[3].Trim() : "";
            }
            catch (Exception ex_error)
            {
                _pluginLogger.LogException(ex_error);
            }
        }

        /// <summary>
        /// Inverse of BuildKeywordIDString. Both refs are cleared first, then the string is split
        /// on the name/id marker and each side is trimmed. Input with no marker gives the whole
        /// trimmed string as the name path and an empty id path, and text after a second marker is
        /// ignored.
        /// </summary>
        internal static void SplitKeywordIDString(string keyword_object_id_string, ref string keyword_name_path,
            ref string keyword_id_path)
        {
            try
            {
                keyword_name_path = "";
                keyword_id_path = "";

                // The input string will always be an object name/id string (e.g. "Folder Type-obj$ID345"
                string[] obj_name_id_parts =
                    keyword_object_id_string.Split(new[] { OBJECT_NAME_ID_DELIMITER }, StringSplitOptions.None);
                if (obj_name_id_parts.Length > 0)
                {
                    keyword_name_path = obj_name_id_parts[0].Trim();
                }

                if (obj_name_id_parts.Length > 1)
                {
                    keyword_id_path = obj_name_id_parts[1].Trim();
                }
            }
            catch (Exception ex_error)
            {
                _pluginLogger.LogException(ex_error);
            }
        }

        /// <summary>
        /// Opens the document type browser modally and converts its result through
        /// DialogResultToReturnCode: 1 for OK with value_out built in the requested value_type, 0
        /// for Cancel, and -1 for any other result or an exception. The using block disposes the
        /// form on every path.
        /// </summary>
        internal static int ShowDocumentTypesForm(Forms.DocumentTypeBrowseModes browse_mode,
            ReturnValueType_Enum value_type, IEnumerable<string> root_object_types,
            bool expand_top_level_nodes,
            Objective.Objective_Class objective_handler,
            out string value_out)
        {
            value_out = "";

            try
            {
                _pluginLogger.LogInfoNormal("Loading Document Types Form");

                using (Forms.DocTypeBrowse_Form doc_type_browse_form = new Forms.DocTypeBrowse_Form(_pluginSettings, _pluginLogger))
                {
                    string object_name;
                    string object_id;

                    DialogResult dlgResult = doc_type_browse_form.ShowForm(browse_mode, root_object_types, expand_top_level_nodes, objective_handler,
                        out object_name, out object_id);

                    if (dlgResult == DialogResult.OK)
                    {
                        // Build the return string...
                        value_out = BuildObjectIDString(value_type, object_id, object_name);
                    }

                    return DialogResultToReturnCode(dlgResult);
                }
            }
            catch (Exception ex_error)
            {
                _pluginLogger.LogException(ex_error);
                return -1;
            }
        }

        /// <summary>
        /// Shared mapping for the browse methods: OK gives 1, Cancel gives 0, and any other
        /// DialogResult, such as Abort, gives -1. This matches the -1 those methods return when an
        /// exception is caught, so callers cannot tell the two apart.
        /// </summary>
        private static int DialogResultToReturnCode(DialogResult dialog_result)
        {
            switch (dialog_result)
            {
                case DialogResult.OK:
                    return 1;
                case DialogResult.Cancel:
                    return 0;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Used to picks the valid list values on the field specified.
        /// </summary>
        internal static int ShowObjectiveFieldValidValues(string field_id, PluginConnection plugin_connection,
            int parent_form_hwnd, bool allow_multi_select, out string value_out)
        {
            // Stays 0 when the valid values cannot be read, when the field's policy is not a list,
            // or when the dialog is not confirmed. It becomes 1 on OK even if nothing was
            // selected, and -1 on an exception.
            int return_value = 0;
            value_out = "";

            try
            {
                if (plugin_connection.ObjectiveHandler.GetFieldValidValues(field_id, out PolicyType policy_type,
                        out string[] valid_values))
                {
                    // Only open and closed list policies have values to pick from; any other
                    // policy returns 0 without showing a form.
                    if (policy_type == PolicyType.PolicyType_ListClosed || policy_type == PolicyType.PolicyType_ListOpen)
                    {
                        using (var choose_item_form = new Forms.ChooseFromList_Form(_pluginSettings, _pluginLogger))
                        {
                            var selected_indices = new int[]{};
                            // selected_indices is filled by the dialog and holds positions in
                            // valid_values. Only an OK result is read back.
                            if (choose_item_form.ShowDialog("Select an Item", "Valid Values", ref valid_values, allow_multi_select, "", ref selected_indices, parent_form_hwnd) == System.Windows.Forms.DialogResult.OK)
                            {
                                if (selected_indices.Length > 0)
                                {
                                    // Selections are joined with " || " in the order of
                                    // selected_indices. Indices [2, 0] over ["Red", "Green",
                                    // "Blue"] give "Blue || Red".
                                    for (int idx = 0; idx < selected_indices.Length; idx++)
                                    {
                                        if (idx == 0)
                                        {
                                            value_out = valid_values[selected_indices[0]];
                                        }
                                        else
                                        {
                                            value_out += OBJECT_STRING_DELIMITER + valid_values[selected_indices[idx]];
                                        }
                                    }
                                
                                }
                                return_value = 1;
                            }
                        }
                    }
                }
            }
            catch (Exception ex_error)
            {
                _pluginLogger.LogException(ex_error);
                return_value = -1;
            }

            return return_value;
        }

        /// <summary>
        /// Has the same OK/Cancel/-1 contract as ShowDocumentTypesForm. value_out is a ref
        /// parameter written only on OK, so on Cancel or failure it keeps the value the caller
        /// passed in.
        /// </summary>
        internal static int ShowObjectiveFolderBrowseForm(string parent_folder, bool display_documents,
            bool expand_search_results, ReturnValueType_Enum value_type,
            Objective.Objective_Class objective_handler, bool allow_multi_value, ref string value_out)
        {
            try
            {
                _pluginLogger.LogInfoNormal("Loading Objective Folder Browse Form");

                using (Forms.FolderBrowse_Form folder_browse_form = new Forms.FolderBrowse_Form(_pluginSettings, _pluginLogger))
                {
                    string object_name;
                    string object_id;

                    DialogResult dlgResult = folder_browse_form.ShowObjectiveFolderBrowseForm(parent_folder,
                        display_documents,
                        expand_search_results, objective_handler, out object_name, out object_id);

                    if (dlgResult == DialogResult.OK)
                    {
                        // Build the return string...
                        value_out = BuildObjectIDString(value_type, object_id, object_name);
                    }

                    return DialogResultToReturnCode(dlgResult);
                }
            }
            catch (Exception ex_error)
            {
                _pluginLogger.LogException(ex_error);
                return -1;
            }
        }

        /// <summary>
        /// value_out is reset to empty at entry, so Cancel and failure both return an empty string.
        /// The form shows groups, users or both according to browse_mode.
        /// </summary>
        internal static int ShowObjectiveGroupUserBrowseForm(string parent_group_id,
            GroupUserBrowseMode_Enum browse_mode, ReturnValueType_Enum value_type,
            Objective.Objective_Class objective_handler, out string value_out)
        {
            string object_name = "";
            string object_id = "";
            value_out = "";

            try
            {
                _pluginLogger.LogInfoNormal("Loading Objective Group/User Browse Form");

                var group_user_browse_form = new Forms.GroupUserBrowse_Form(_pluginSettings, _pluginLogger);
                DialogResult dlgResult = group_user_browse_form.ShowObjectiveGroupUserBrowseForm(parent_group_id,
                    browse_mode, objective_handler, out object_name, out object_id);

                if (dlgResult == DialogResult.OK)
                {
                    // Build the return string...
                    value_out = BuildObjectIDString(value_type, object_id, object_name);
                }

                return DialogResultToReturnCode(dlgResult);
            }
            catch (Exception ex_error)
            {
                _pluginLogger.LogException(ex_error);
                return -1;
            }
        }

        /// <summary>
        /// The keyword form returns a single name and id as well as full name and id paths. The
        /// paths are what value_out carries, combined by BuildKeywordIDString so that
        /// SplitKeywordIDString can take them apart again.
        /// </summary>
        internal static int ShowObjectiveKeywordBrowseForm(string keyword_library_id, bool show_libraries,
            Objective.Objective_Class objective_handler, out string value_out)
        {
            value_out = "";

            try
            {
                _pluginLogger.LogInfoNormal("Loading Objective Keyword Browse Form");

                using (Forms.KeywordBrowse_Form keyword_browse_form = new Forms.KeywordBrowse_Form(_pluginSettings, _pluginLogger))
                {
                    string selected_object_name = "";
                    string selected_object_id = "";
                    string selected_object_name_path = "";
                    string selected_object_id_path = "";

                    DialogResult dlgResult = keyword_browse_form.ShowObjectiveKeywordBrowseForm(keyword_library_id, objective_handler, show_libraries,
                        out selected_object_name, out selected_object_id,
                        out selected_object_name_path, out selected_object_id_path);

                    if (dlgResult == DialogResult.OK)
                    {
                        // Build the return string
                        value_out = BuildKeywordIDString(selected_object_name_path, selected_object_id_path);
                    }

                    return DialogResultToReturnCode(dlgResult);
                }
            }
            catch (Exception ex_error)
            {
                _pluginLogger.LogException(ex_error);
                return -1;
            }
        }

        /// <summary>
        /// Always uses the name/id form, with no ReturnValueType_Enum choice. A name path N and id
        /// path P give "N -obj$ID P", and the padding spaces are trimmed again by
        /// SplitKeywordIDString.
        /// </summary>
        private static string BuildKeywordIDString(string keyword_name_path, string keyword_id_path)
        {
            try
            {
                return $"{keyword_name_path} {OBJECT_NAME_ID_DELIMITER} {keyword_id_path}";
            }
            catch (Exception ex_error)
            {
                _pluginLogger.LogException(ex_error);
                return "";
            }
        }

        /// <summary>
        /// Convenience overload that passes null for parent_id, so the search is not restricted to
        /// a parent.
        /// </summary>
        internal static int ShowObjectiveSearchForm(ref string[] show_object_types,
            ReturnValueType_Enum value_type,
            PluginConnection plugin_connection, bool multi_select, out string value_out)
        {
            return ShowObjectiveSearchForm(ref show_object_types, value_type, plugin_connection, multi_select, null,
                out value_out);
        }

        /// <summary>
        /// Always opens the search form as called from KFI, with an empty string for its third
        /// argument. On OK, each selected id is paired with the name at the same index, built in
        /// value_type, and the pieces are joined with " || ". The names array must therefore be at
        /// least as long as the ids array.
        /// </summary>
        internal static int ShowObjectiveSearchForm(ref string[] show_object_types,
            ReturnValueType_Enum value_type,
            PluginConnection plugin_connection, bool multi_select, string parent_id, out string value_out)
        {
            value_out = "";

            try
            {
                _pluginLogger.LogInfoNormal("Loading Objective Search Form");

                var search_form = new Forms.Search_Form(_pluginSettings, _pluginLogger);

                DialogResult dlgResult = search_form.ShowObjectiveSearchForm(
                    CalledFrom_Enum.CalledFrom_KFI, show_object_types, "",
                    plugin_connection.ObjectiveHandler, multi_select, parent_id,
                    out string[] selected_object_names, out string[] selected_object_ids);

                if (dlgResult == DialogResult.OK)
                {
                    if (selected_object_ids != null && selected_object_names != null)
                    {
                        for (int i = 0; i < selected_object_ids.Length; i++)
                        {
                            // value_out is tested rather than i == 0, so while the accumulated
                            // string is still empty, the next entry starts it afresh instead of
                            // being joined to an empty first piece.
                            if (string.IsNullOrEmpty(value_out))
                            {
                                value_out = BuildObjectIDString(value_type, selected_object_ids[i],
                                    selected_object_names[i]);
                            }
                            else
                            {
                                value_out = string.Join(OBJECT_STRING_DELIMITER,
                                    value_out,
                                    BuildObjectIDString(value_type, selected_object_ids[i], selected_object_names[i]));
                            }
                        }
                    }
                }

                return DialogResultToReturnCode(dlgResult);
            }
            catch (Exception ex_error)
            {
                _pluginLogger.LogException(ex_error);
                return -1;
            }
        }

        /// <summary>
        /// On OK, value_out is built from the form's display workflow id, slip owner, title prefix
        /// and comment, in the order SplitWorkflowString reads them back. The workgroup outputs and
        /// plain workflow_id do not appear in the string.
        /// </summary>
        internal static int ShowObjectiveWorkflowSlipForm(ref string[] workflow_object_types,
            Objective.Objective_Class objective_handler, out string value_out)
        {
            value_out = "";

            try
            {
                _pluginLogger.LogInfoNormal("Loading Objective Workflow Slip Form");

                var workflow_form = new Forms.WorkflowBrowse_Form(_pluginSettings, _pluginLogger);

                DialogResult dlgResult = workflow_form.ShowObjectiveWorkflowBrowseForm(workflow_object_types,
                    objective_handler, out string display_workflow_id, out string workflow_id, out string slip_owner,
                    out string user_workgroup_id, out string user_workgroup_name, out string slip_title_prefix,
                    out string slip_comment);

                if (dlgResult == DialogResult.OK)
                {
                    // Build the return string
                    value_out = BuildWorkflowString(display_workflow_id, slip_owner, slip_title_prefix, slip_comment);
                }

                return DialogResultToReturnCode(dlgResult);
            }
            catch (Exception ex_error)
            {
                _pluginLogger.LogException(ex_error);
                return -1;
            }
        }

        /// <summary>
        /// Joins all four pieces with " || " even when some are empty, so the result always holds
        /// three separators: ("W", "", "P", "") gives "W ||  || P || ". string.Join treats null
        /// pieces as empty.
        /// </summary>
        internal static string BuildWorkflowString(string workflow_id, string slip_owner, string slip_title_prefix,
            string slip_comment)
        {
            try
            {
                return string.Join($" {WORKFLOW_STRING_DELIMITER} ", new[]{workflow_id, slip_owner, slip_title_prefix, slip_comment});
            }
            catch (Exception ex_error)
            {
                _pluginLogger.LogException(ex_error);
                return "";
            }
        }

        /// <summary>
        /// The return code comes from the output rather than a dialog result: 1 if the form
        /// produced a value, 0 if it produced nothing, and -1 with value_out cleared on an
        /// exception.
        /// </summary>
        internal static int ShowScannerBatchDocTypesBrowseForm(string scanner_batch_name,
            PluginConnection plugin_connection, out string value_out)
        {
            try
            {
                var doc_tpyes_form = new ObjectivePlugin.RalroTro.Forms.RalroTroDocTypeBrowse_Form(_pluginSettings, _pluginLogger);

                _pluginLogger.LogInfoNormal("Showing RalroTro Doc Type Browse Form");
                doc_tpyes_form.ShowRalroTroDocTypeBrowseForm(scanner_batch_name, plugin_connection, out value_out);
                _pluginLogger.LogInfoNormal("Closed RalroTro Doc Type Browse Form");

                return string.IsNullOrEmpty(value_out) ? 0 : 1;
            }
            catch (Exception ex_error)
            {
                _pluginLogger.LogException(ex_error);
                value_out = "";
                return -1;
            }
        }

        /// <summary>
        /// Same return contract as ShowScannerBatchDocTypesBrowseForm, here for the workgroups of
        /// the named scanner batch.
        /// </summary>
        internal static int ShowScannerBatchWorkgroupsBrowseForm(string scanner_batch_name,
            PluginConnection plugin_connection, out string value_out)
        {
            try
            {
                var workflow_form = new ObjectivePlugin.RalroTro.Forms.RalroTroWorkgroupsBrowse_Form(_pluginSettings,
                    _pluginLogger);

                _pluginLogger.LogInfoNormal("Showing RalroTro Workflow Browse Form");
                workflow_form.ShowRalroTroWorkgroupsBrowseForm(scanner_batch_name, plugin_connection, out value_out);
                _pluginLogger.LogInfoNormal("Closed RalroTro Workflow Browse Form");

                return string.IsNullOrEmpty(value_out) ? 0 : 1;
            }
            catch (Exception ex_error)
            {
                _pluginLogger.LogException(ex_error);
                value_out = "";
                return -1;
            }
        }

        /// <summary>
        /// Downloads the document into the system temp folder under the base name "tmp_obj_doc" and
        /// starts the returned file path so it opens in a separate process. Returns true only when
        /// the download succeeds and the file exists on disk; exceptions return false.
        /// </summary>
        internal static bool ShowDocument(IntPtr parent_window_handle, string document_id,
            Objective_Class objective_handler)
        {
            try
            {
                bool ret_value = false;
                string dest_folder_name = System.IO.Path.GetTempPath();
                string file_name = "";

                if (objective_handler.GetDocumentFile(document_id, dest_folder_name, "tmp_obj_doc", out file_name))
                {
                    if (System.IO.File.Exists(file_name))
                    {
                        var process = new System.Diagnostics.Process();
                        process.Exited += (sender, e) =>
                        {
                            PriraTor.PluginUtils.Common.FileSystemUtil.SafeDeleteFile(file_name, _pluginLogger);
                        };
                        System.Diagnostics.Process.Start(file_name);
                        ret_value = true;
                    }
                }

                return ret_value;
            }
            catch (Exception ex_error)
            {
                _pluginLogger.LogException(ex_error);
                return false;
            }
        }

        /// <summary>
        /// Formats a selection for the value_type the caller chose: object_id alone, object_name
        /// alone, or "object_name -obj$ID object_id" with spaces around the marker, which
        /// SplitObjectIDString trims when parsing. A value_type outside the three cases returns "".
        /// </summary>
        internal static string BuildObjectIDString(ReturnValueType_Enum value_type, string object_name,
            string object_id)
        {
            string ret_value = "";

            try
            {
                switch (value_type)
                {
                    case ReturnValueType_Enum.ObjectIdString:
                        ret_value = object_id;
                        break;
                    case ReturnValueType_Enum.ObjectIdNameString:
                        ret_value = $"{object_name} {OBJECT_NAME_ID_DELIMITER} {object_id}";
                        break;
                    case ReturnValueType_Enum.ObjectNameString:
                        ret_value = object_name;
                        break;
                }

                return ret_value;
            }
            catch (Exception ex_error)
            {
                _pluginLogger.LogException(ex_error);
                return "";
            }
        }

        /// <summary>
        /// Returns the image_list index for a node, adding the icon the first time its key is seen
        /// so each key is loaded only once per list. The key is the extension with a single leading
        /// dot, so "pdf", ".pdf" and "..pdf" all become ".pdf"; without an extension it is the node
        /// type name. -1 is returned if anything throws.
        /// </summary>
        internal static int GetNodeIconIndex(ImageList image_list, NodeItemType node_type, string file_extension = "")
        {
            try
            {
                string node_key = "";
                if (!string.IsNullOrEmpty(file_extension))
                {
                    // When an extension is given, the key ignores node_type, so the icon first
                    // cached under an extension is reused for every node type asking for it,
                    // although GetNodeIcon only fetches system icons for documents.
                    node_key = "." + file_extension.TrimStart(new[] { '.' });
                }

                if (string.IsNullOrEmpty(node_key))
                {
                    switch (node_type)
                    {
                        case NodeItemType.Catalogue:
                            node_key = "Catalogue";
                            break;
                        case NodeItemType.CatalogueField:
                            node_key = "CatalogueField";
                            break;
                        case NodeItemType.Document:
                            node_key = "Document";
                            break;
                        case NodeItemType.ElectronicObject:
                            node_key = "ElectronicObject";
                            break;
                        case NodeItemType.File:
                            node_key = "File";
                            break;
                        case NodeItemType.Folder:
                            node_key = "Folder";
                            break;
                        case NodeItemType.Group:
                            node_key = "Group";
                            break;
                        case NodeItemType.KeywordLibrary:
                            node_key = "KeywordLibrary";
                            break;
                        case NodeItemType.Keyword:
                            node_key = "Keyword";
                            break;
                        case NodeItemType.Location:
                            node_key = "Location";
                            break;
                        case NodeItemType.Repository:
                            node_key = "Repository";
                            break;
                        case NodeItemType.User:
                            node_key = "User";
                            break;
                        case NodeItemType.Workflow:
                            node_key = "Workflow";
                            break;
                    }
                }

                // Add the node icon if it is not in the image list yet
                if (!image_list.Images.ContainsKey(node_key))
                {
                    // GetNodeIcon receives the raw extension and normalises the dot itself. For a
                    // node type missing from the switch above, the key stays empty and GetNodeIcon
                    // throws, which the catch turns into -1.
                    Icon icon = GetNodeIcon(node_type, file_extension);
                    image_list.Images.Add(node_key, icon);
                }

                // Return the node icon index
                return image_list.Images.IndexOfKey(node_key);
            }
            catch (Exception ex_error)
            {
                _pluginLogger.LogException(ex_error);
                return -1;
            }
        }

        /// <summary>
        /// Gets a node's icon. A document with an extension gets the shell's icon for that
        /// extension from FormUtil.GetSystemIcon. If that yields null, or for any other node type,
        /// the embedded resource icon for the type is used. An unlisted node type throws, which
        /// GetNodeIconIndex turns into -1.
        /// </summary>
        internal static Icon GetNodeIcon(NodeItemType node_type, string file_extension = "")
        {
            Icon result = null;
            if (node_type == NodeItemType.Document && !string.IsNullOrWhiteSpace(file_extension))
            {
                // All leading dots are stripped and one is restored, so "doc" and ".doc" look up
                // the same system icon.
                file_extension = "." + file_extension.TrimStart(new[] { '.' });

                // Get the file system icon
                result = FormUtil.GetSystemIcon(file_extension, false);
            }

            if (result == null)
            {
                switch (node_type)
                {
                    case NodeItemType.Catalogue:
                        result = Properties.Resources.CatalogueIcon;
                        break;
                    case NodeItemType.CatalogueField:
                        result = Properties.Resources.CatalogueFieldIcon;
                        break;
                    case NodeItemType.Document:
                        result = Properties.Resources.DocumentIcon;
                        break;
                    case NodeItemType.ElectronicObject:
                        result = Properties.Resources.ElectronicObjectIcon;
                        break;
                    case NodeItemType.File:
                        result = Properties.Resources.FileIcon;
                        break;
                    case NodeItemType.Folder:
                        result = Properties.Resources.FolderIcon;
                        break;
                    case NodeItemType.Group:
                        result = Properties.Resources.GroupIcon;
                        break;
                    case NodeItemType.KeywordLibrary:
                        result = Properties.Resources.KeywordLibraryIcon;
                        break;
                    case NodeItemType.Keyword:
                        result = Properties.Resources.KeywordIcon;
                        break;
                    case NodeItemType.Location:
                        result = Properties.Resources.LocationIcon;
                        break;
                    case NodeItemType.Repository:
                        result = Properties.Resources.RepositoryIcon;
                        break;
                    case NodeItemType.User:
                        result = Properties.Resources.UserIcon;
                        break;
                    case NodeItemType.Workflow:
                        result = Properties.Resources.WorkflowIcon;
                        break;
                    default:
                        throw new Exception("Unknown node item type");
                }
            }

            return result;
        }

        #endregion

        #region Objective API Functions

        /// <summary>
        /// Returns the object attribute value for the object id specified
        /// e.g. given object id will find 'date_create' attribute value 
        /// </summary>
        /// <param name="object_id">Objective object id</param>
        /// <param name="attribute_name">Objective attribute name to retrieve value for (e.g. date_create)</param>
        /// <param name="attribute_size">Buffer size for the attribute value string</param>
        /// <returns>Attribute value is populated</returns>
        internal static string GetObjectAttributeValue(string object_id, string attribute_name, int attribute_size)
        {
            try
            {
                // The buffer is pre-filled with attribute_size null characters so that its
                // Capacity, passed to the API as the maximum length, is at least attribute_size.
                StringBuilder attr_value_buf = new StringBuilder(new string('\0', attribute_size));
                // A zero handle means the id could not be opened; the API's last error text is
                // then logged and "" returned. Otherwise the inner finally frees the handle
                // whether the read returns or throws.
                int object_handle = ObjectiveAPI.ObjPBGetObjectHdl(object_id);
                if (object_handle != 0)
                {
                    try
                    {
                        ObjectiveAPI.ObjPBGetObjectAttr(object_handle, attribute_name, attr_value_buf,
                            attr_value_buf.Capacity);
                        return attr_value_buf.ToString();
                    }
                    finally
                    {
                        // Free the object handle
                        FreeObjectHandle(ref object_handle);
                    }
                }
                else
                {
                    _pluginLogger.LogErrorSevere(@"Unable to retrieve object attribute: {0}", GetApiErrorMessage());
                }
            }
            catch (Exception ex_error)
            {
                _pluginLogger.LogException(ex_error);
            }

            return "";
        }

        /// <summary>
        /// Given a user and object id, finds the associated privs and returns true if the specified permission is set
        /// 
        /// Finds user permission on object via ObjPBGetUserObjectPrivs
        /// </summary>
        /// <param name="object_id">Object id of the permission to check</param>
        /// <param name="user_id">Object id of the user</param>
        /// <param name="permission_type">Permission type to determine</param>
        /// <returns>Permission result</returns>
        internal static bool UserHasPermission(string object_id, string user_id,
            PermissionTypes permission_type)
        {
            try
            {
                _pluginLogger.LogInfoNormal("Checking object permissions: {0}", object_id);
                // Receives the user's privilege flags, one character per permission, in a buffer
                // of MAX_SMALL_VALUE_LENGTH_10 characters.
                StringBuilder permissions = new StringBuilder(new string('\0', MAX_SMALL_VALUE_LENGTH_10));

                int api_result = ObjectiveAPI.ObjPBGetUserObjectPrivs(user_id, object_id, permissions);
                string permission_string = permissions.ToString();
                // On success, the enum value picks one character, and only "Y" counts as granted:
                // a permission type of 3 reads index 2. A flag string shorter than that index
                // makes Substring throw, which is logged and rethrown, unlike the false returned
                // when the API call fails.
                if (api_result == OBJPB_SUCCESS)
                {
                    _pluginLogger.LogInfoNormal(@"Permission set = {0}", permission_string);

                    // The permission index = wanted permission index - 1 (permission index is from 1 to 8)
                    return (permission_string.Substring((int)(permission_type - 1), 1) == @"Y");
                }
                else
                {
                    _pluginLogger.LogUserErrorMessage(@"Failed to find user privileges on {0}", object_id);
                    return false;
                }
            }
            catch (Exception ex_error)
            {
                _pluginLogger.LogException(ex_error);
                throw;
            }
        }

        /// <summary>
        /// Gets the error message that is set based on the last API error code
        /// </summary>
        /// <returns>Error message</returns>
        internal static string GetApiErrorMessage()
        {
            try
            {
                // Reads the last ObjPB error text and also passes it through
                // LogCustomErrorMessage, so every caller that only wants the text still raises the
                // user-facing message when the text contains -230.
                StringBuilder buffer = new StringBuilder(new string('\0', MAX_VALUE_LENGTH_255));
                ObjectiveAPI.ObjPBGetErrorMsg(buffer, buffer.Capacity);
                LogCustomErrorMessage(buffer.ToString());
                return buffer.ToString();
            }
            catch (Exception ex_error)
            {
                _pluginLogger.LogException(ex_error);
                return "";
            }
        }

        /// <summary>
        /// Gets the internal API error message that is set based on the last internal API error code
        /// </summary>
        /// <returns>error message</returns>
        internal static string GetApiErrorMessageEx()
        {
            try
            {
                // Reads ObjectiveAPIGetErrorMsg instead of ObjPBGetErrorMsg; otherwise it works
                // like GetApiErrorMessage, including the LogCustomErrorMessage check and the ""
                // returned on an exception.
                StringBuilder buffer = new StringBuilder(new string('\0', MAX_VALUE_LENGTH_255));
                ObjectiveAPI.ObjectiveAPIGetErrorMsg(buffer, buffer.Capacity);
                LogCustomErrorMessage(buffer.ToString());
                return buffer.ToString();
            }
            catch (Exception ex_error)
            {
                _pluginLogger.LogException(ex_error);
                return "";
            }
        }

        internal static void LogCustomErrorMessage(string api_error_message)
        {
            // Matches "-230" anywhere in the text, so any message containing that substring shows
            // the user message; null text is ignored.
            if (api_error_message != null && api_error_message.Contains("-230"))
            {
                _pluginLogger.LogUserErrorMessage(
                    "Error # -230 encountered. This usually indicates that no more documents can be uploaded to the specified folder."
                );
            }
        }

        #region Memory Management

        /// <summary>
        /// Takes the handle by ref, frees it only when it is non-zero, then sets the caller's
        /// variable to 0, so a second call, or a call in a finally after a failed acquisition, does
        /// nothing. API exceptions are logged, not thrown.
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
            catch (Exception ex_error)
            {
                _pluginLogger.LogException(ex_error);
            }
        }

        /// <summary>
        /// Same zero-check-and-reset pattern as FreeSearchResults, for catalogue handles.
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
            catch (Exception ex_error)
            {
                _pluginLogger.LogException(ex_error);
            }
        }


        /// <summary>
        /// Free the specified Object handle
        /// </summary>
        /// <param name="object_handle"></param>
        internal static void FreeObjectHandle(ref int object_handle)
        {
            // Called from finally blocks in GetObjectAttributeValue, ObjectIsValid and AddAlias,
            // which rely on the zero check when no handle was obtained.
            try
            {
                if (object_handle != 0)
                {
                    _pluginLogger.LogInfoDetail("Freeing Object Handle");
                    ObjectiveAPI.ObjPBFreeObjectHdl(object_handle);
                    object_handle = 0;
                }
            }
            catch (Exception ex_error)
            {
                _pluginLogger.LogException(ex_error);
            }
        }

        #endregion

        /// <summary>
        /// Determines whether the specified object id refers to an existing valid object in Objective
        /// </summary>
        /// <param name="object_id">the object to check</param>
        /// <returns>true if the object is valid</returns>
        internal static bool ObjectIsValid(string object_id)
        {
            StringBuilder buf;
            int obj_hand = 0;
            bool ret_value = false;
            int api_result;

            try
            {
                // First use the obj id to get an obj handle
                obj_hand = ObjectiveAPI.ObjPBGetObjectHdl(object_id);
                // Only a positive handle is read; zero or negative means the id could not be
                // opened, and false is returned.
                if (obj_hand > 0)
                {
                    // Now using the obj handle read one of the paramenters
                    buf = new StringBuilder(new string('\0', MAX_VALUE_LENGTH_255));
                    // A failed attribute read counts as invalid rather than as not deleted.
                    api_result = ObjectiveAPI.ObjPBGetObjectAttr(obj_hand, "date_delete", buf, buf.Capacity);
                    string delete_date = buf.ToString();
                    if (api_result == OBJPB_SUCCESS)
                    {
                        // Check the date deleted parameter, objects that are not deleted won't have a 'date_delete' value, 
                        // so an empty date delete means object was not deleted - valid object
                        ret_value = (delete_date.Length == 0);
                    }
                    else
                    {
                        ret_value = false;
                    }
                }

                return ret_value;
            }
            catch (Exception ex_error)
            {
                _pluginLogger.LogException(ex_error);
                return false;
            }
            finally
            {
                // The finally runs on every path, including after the return above.
                // FreeObjectHandle skips a zero handle, so an id that never opened is not freed.
                FreeObjectHandle(ref obj_hand);
            }
        }

        /// <summary>
        /// Resolves a lookup query to one object and formats its attributes into query_result. It
        /// returns false only when the search call fails. It returns true with an empty
        /// query_result when all search values are blank or no object id is found, and throws
        /// ArgumentException for a malformed query. The caller's Objective_Class handler does the
        /// search and the catalogue reads.
        /// </summary>
        internal static bool GetLookupQueryValue(string lookup_query_value, string return_format,
            Objective_Class objective_handler, out string query_result)
        {
            //function lookup query {ContentType}/{SearchField}/(Operator + } / {SearchValue) {...}
            _pluginLogger.LogInfoNormal("Parsing lookup query");

            // Splits on '/' with '~' passed as the escape character.
            var parts = lookup_query_value.SplitStringWithEscaping('/', '~').ToList();

            if (parts.Count() < 3)
            {
                throw new ArgumentException("Object lookup query must be formatted as {ObjectType}/{SearchField}/{SearchValue} or {ObjectType}/{SearchField}/{Operator}/{SearchValue}", nameof(lookup_query_value));
            }

            // A three-part query has no operator, so "is" is inserted before the value:
            // "document/title/Minutes" becomes document, title, is, Minutes.
            if (parts.Count() == 3)
            {
                parts.Insert(2, "is");
            }

            // After the content type, the queue must hold field/operator/value groups, each later
            // group preceded by AND or OR. "document/title/is/A/OR/title/is/B" gives two
            // conditions joined by OR. Too few items left for a group throws ArgumentException.
            var queue = new Queue<string>(parts);
            
            var content_type = queue.Dequeue();

            var search_conditions = new SearchConditions();

            bool have_first_condition = true;

            while (queue.Count > 0) {
                // The first condition is always added with And without consuming an item; later
                // ones read their connector from the queue in any case.
                string logical_operator = have_first_condition ? "AND" : queue.Dequeue();
                have_first_condition = false;
                if (queue.Count < 3) {
                    throw new ArgumentException("Lookup query part is incomplete, expecting format {SearchField}/{Operator}/{SearchValue}", nameof(lookup_query_value));
                }
                var search_condition = new SearchCondition();
                search_condition.Field    = queue.Dequeue();
                search_condition.Operator = queue.Dequeue();
                // Only the value goes through the settings' ReplaceFieldPlaceholders; field names
                // and operators are used exactly as written.
                search_condition.Literal  = _pluginSettings.ReplaceFieldPlaceholders(queue.Dequeue());
                switch (logical_operator.ToUpperInvariant())
                {
                    case "AND":
                        search_conditions.And(search_condition);
                        break;
                    case "OR":
                        search_conditions.Or(search_condition);
                        break;
                    default:
                        throw new ArgumentException("Unexpected logical operator between query parts, should be AND or OR", nameof(lookup_query_value));
                }
            }

            query_result = "";

            // When every value is empty, no search is run and true is returned with an empty
            // query_result.
            if (search_conditions.All(c => string.IsNullOrEmpty(c.Condition.Literal))) {
                _pluginLogger.LogInfoNormal("Lookup query search values are blank");
                return true;
            }

            string object_id = null;

            // A single condition on OBJECTID, in any case, skips the search and uses its value
            // directly as the object id; its operator is ignored.
            if (search_conditions.Count() == 1)
            {
                var condition = search_conditions.First().Condition;
                if (condition.Field.Equals("OBJECTID", StringComparison.CurrentCultureIgnoreCase))
                {
                    _pluginLogger.LogInfoNormal("Using Object ID '{0}'", condition.Literal);
                    object_id = condition.Literal;
                }
            }

            if (object_id == null)
            {
                // At most 50 results are requested, and only the first result's ItemId is used.
                bool search_result = objective_handler.SearchObjects(content_type, search_conditions, 50, false, out Objective.Types.SearchResult[] object_info);
            
                if (!search_result)
                {
                    _pluginLogger.LogUserErrorMessage("Lookup query failed: " + lookup_query_value);
                    return false;
                }

                _pluginLogger.LogInfoNormal($"Search return {ArrayUtil.Length(object_info)} results");
                
                object_id = object_info?.FirstOrDefault().ItemId;
            }

            // With no id, return_format is not applied, so query_result stays empty while true is
            // still returned.
            if (!string.IsNullOrWhiteSpace(object_id))
            {
                _pluginLogger.LogInfoNormal("Replacing attribute placeholders in output format '" + return_format + "' for object id '" + object_id + "'");

                // Each {…} in return_format is replaced by ReplaceAttributePlaceholderMatch, and
                // text outside braces is copied unchanged. "{title}" becomes the object's name
                // attribute, and "{cA5:Status}" becomes the Status field of catalogue cA5. The
                // regex is case-sensitive, so "{CA5:Status}" is read as an attribute named
                // "CA5:Status".
                query_result = Regex.Replace(return_format, @"\{((?<catalogue>cA\d+):)?(?<fieldname>[^\}]+)\}", match => ReplaceAttributePlaceholderMatch(objective_handler, object_id, match));

                _pluginLogger.LogInfoNormal("Lookup result = {0}", query_result);
            }

            return true;
        }
        
        /// <summary>
        /// Without a catalogue group, the field is an object attribute: TITLE and OBJECTID, in any
        /// case, map to the attributes name and id_object, and other names pass through as written.
        /// With a catalogue group, the handler's catalogue field lookup supplies the value, and a
        /// failed lookup gives "" plus a warning.
        /// </summary>
        private static string ReplaceAttributePlaceholderMatch(Objective_Class objective_handler, string object_id, Match match)
        {
            var cat_id = match.Groups["catalogue"].Value;
            var field = match.Groups["fieldname"].Value;
            if (string.IsNullOrEmpty(cat_id))
            {
                switch (field.ToUpperInvariant())
                {
                    case "TITLE":
                        field = "name";
                        break;
                    case "OBJECTID":
                        field = "id_object";
                        break;
                }

                _pluginLogger.LogInfoNormal("Getting attribute value: ObjectId='" + object_id + "' AttributeId='" + field + "'");
                return GetObjectAttributeValue(object_id, field, MAX_VALUE_LENGTH_255);            
            }

            string value = "";
            if (objective_handler.GetObjectCatalogueFieldValue(object_id, cat_id, field, ref value))
            {
                return value;
            }
            _pluginLogger.LogWarnNormal("Unable to get value for catalogue field placeholder '" + match.Value + "'");
            
            return "";
        }

        #endregion

        #region Objective command functions
        
        internal static bool AddAlias(string object_id, string parent_folder_id, string alias_name,
            out string new_alias_id)
        {
            int obj_hand = 0;
            int api_result = -1;
            new_alias_id = "";

            try
            {
                // The handle only confirms that the object can be opened; ObjPBAddAlias itself
                // takes the ids. If the handle is not positive, api_result stays -1 and false is
                // returned without calling the API.
                obj_hand = ObjectiveAPI.ObjPBGetObjectHdl(object_id);
                if (obj_hand > 0)
                {
                    StringBuilder buffer = new StringBuilder(new string('\0', OBJECT_ID_SIZE));
                    // new_alias_id is read back from the OBJECT_ID_SIZE buffer whatever api_result
                    // is, so callers should use it only when true is returned.
                    api_result = ObjectiveAPI.ObjPBAddAlias(object_id, parent_folder_id, alias_name, "", "", 0, buffer);
                    new_alias_id = buffer.ToString();
                }

                return (api_result == OBJPB_SUCCESS);
            }
            catch (Exception ex_error)
            {
                _pluginLogger.LogException(ex_error);
                return false;
            }
            finally
            {
                // Free the object handle
                FreeObjectHandle(ref obj_hand);
            }
        }

        /// <summary>
        /// The optional related object ids and file id default to empty strings and are passed
        /// through unchanged. A non-success code logs the API error text and returns false.
        /// Exceptions also return false, so audit failures never reach the caller as exceptions.
        /// </summary>
        internal static bool AddAuditLogEvent(AuditEventCode audit_event_code, string object_id, string comment,
            string other_object_id_1 = "", string other_object_id_2 = "", string file_id = "")
        {
            try
            {
                _pluginLogger.LogInfoNormal("Writing audit log event: '{0}'", comment);


                if (ObjectiveAPI.ObjPBLogAuditTrailEvent((int)audit_event_code, object_id, comment,
                    other_object_id_1, other_object_id_2, file_id) != OBJPB_SUCCESS)
                {
                    _pluginLogger.LogInfoNormal(@"Error adding event to audit trail: " + GetApiErrorMessage());
                    return false;
                }

                return true;
            }
            catch (Exception ex_error)
            {
                _pluginLogger.LogException(ex_error);
                return false;
            }
        }

        #endregion
    }
}
