/*
 * Collects what one upload into Livelink needs from the user's parameters and the mapped upload
 * fields. The constructor reads the parameters first, for the update, bypass and folder-creation
 * switches, and then the fields. Fixed names fill document properties and the records-management
 * ClassifyInfo, while GetCustomFieldType sorts other names into document category attributes or
 * settings for numbered sub-folders and compound documents. After all fields are read,
 * CategoryHelper builds the document categories, and ProcessSubFolderAttributeFields builds each
 * sub-folder's categories from the fields carrying its prefix. Results are read through
 * properties, and only DocumentName has a setter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using PriraTor.Interfaces;
using PriraTor.PluginUtils.Common;
using LivelinkECM.Interfaces;

namespace PriraTor.Plugins.LivelinkECM
{
    internal class UploadProperties
    {
        internal bool UpdateExistingDocument { get; private set; }
        internal bool BypassDocumentUpload { get; private set; }
        internal bool CreateMissingFolders { get; private set; }

        private string _documentName;
        private string _description;
        private string _nickname;
        private CategoryValue[] _categoryValues;
        private int[] _classificationID;
        private string[] _supplementalMarkings;
        /// <summary>
        /// Stays null unless a non-empty SecurityLevel field is given.
        /// </summary>
        private int? _securityLevel;
        /// <summary>
        /// Created once in the constructor and filled field by field; ClassifyInfo must be a
        /// reference type here, since its members are set through the RecordsManagementFields
        /// getter.
        /// </summary>
        private readonly ClassifyInfo _recordsManagementFields;
        internal ClassifyInfo RecordsManagementFields { get { return _recordsManagementFields; } }
        internal bool? MarkOfficial { get; private set; }

        /// <summary>
        /// A struct field, not a property, so SplitNodeIdString can write its ID and Volume
        /// directly through out arguments; ParentNode returns a copy.
        /// </summary>
        private NodeProperties_Struct _parentNode;
        /// <summary>
        /// Null until a non-empty WorkflowMap field is seen.
        /// </summary>
        private NodeProperties_Struct? _workflowMap;
        /// <summary>
        /// Indexed by sub-folder number minus one; it only grows as higher numbers appear, and
        /// slots for numbers never named stay as Array.Resize creates them.
        /// </summary>
        private ContainerProperties_Struct[] _subFolders;
        private bool _inheritCategories;
        private readonly PluginLogger _logger = null;

        public UploadProperties(PluginLogger logger, UploadTargetField[] upload_fields, UserConfigurableParameter[] upload_parameters)
        {
            _logger = logger;

            // Must be created before ExtractUploadFields, which writes the Record Date and RM
            // fields into it.
            _recordsManagementFields = new ClassifyInfo();

            ExtractUploadParameters(upload_parameters);

            ExtractUploadFields(upload_fields);
        }

        /// <summary>
        /// Matches parameter IDs and values exactly and case-sensitively: only "Enabled" or "Yes"
        /// turn a switch on, and any other value, or a missing parameter, leaves it false. Unknown
        /// IDs are ignored, and a repeated ID takes its last value.
        /// </summary>
        private void ExtractUploadParameters(UserConfigurableParameter[] parameters)
        {
            foreach (var par in parameters)
            {
                switch (par.ID)
                {
                    case "UpdateExistingDocuments":
                        this.UpdateExistingDocument = par.Value == "Enabled";
                        break;
                    case "BypassDocumentUpload":
                        this.BypassDocumentUpload = par.Value == "Yes";
                        break;
                    case "CreateMissingFolders":
                        this.CreateMissingFolders = par.Value == "Yes";
                        break;
                }
            }
        }

        private void ExtractUploadFields(UploadTargetField[] fields)
        {
            var custom_fields_1 = new List<UploadTargetField>();    // Document Attributes
            var custom_fields_2 = new List<UploadTargetField>();    // SubFolder Attributes

            foreach (UploadTargetField field in fields)
            {
                // Fields with a null or empty value are skipped before their name is checked, so
                // an unrecognised name raises no error when its value is blank.
                if (!string.IsNullOrEmpty(field.Value))
                {
                    switch (field.FieldName)
                    {
                        case "Category":
                            // Select only once below, from the amalgamated list of all CategoryValue attributes
                            break;
                        case "Title":
                            this._documentName = field.Value;
                            break;
                        case "Classification":
                            // Comma-separated IDs with empty entries dropped, so "5,,7" gives [5,
                            // 7]; a non-numeric entry makes int.Parse throw.
                            var splits = field.Value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                            this._classificationID = Array.ConvertAll(splits, str => int.Parse(str));
                            break;
                        case "Document/Folder":
                            LivelinkProxy.SplitNodeIdString(field.Value, out this._parentNode.ID, out this._parentNode.Volume);
                            break;
                        case "Description":
                            this._description = field.Value;
                            break;
                        case "Nickname":
                            this._nickname = field.Value;
                            break;
                        case "SecurityLevel":
                            // A non-numeric value makes int.Parse throw, which stops the whole
                            // constructor.
                            this._securityLevel = int.Parse(field.Value);
                            break;
                        case "SupplementalMarkings":
                            this._supplementalMarkings = field.Value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                            break;
                        case "Record Date":
                            this.RecordsManagementFields.DocDate = StringConverter.ConvertToDate(field.Value);
                            break;
                        case "MarkOfficial":
                            this.MarkOfficial = StringConverter.ConvertToBoolean(field.Value);
                            break;
                        case "RMAccession":
                            this.RecordsManagementFields.Accession = field.Value;
                            break;
                        case "RMAddressee":
                            this.RecordsManagementFields.Addressee = field.Value;
                            break;
                        case "RMCyclePeriod":
                            this.RecordsManagementFields.CyclePeriod = StringConverter.ConvertToInteger(field.Value);
                            break;
                        case "RMEssential":
                            this.RecordsManagementFields.Essential = field.Value;
                            break;
                        case "RMEstablishment":
                            this.RecordsManagementFields.Establishment = field.Value;
                            break;
                        case "RMLastReviewDate":
                            this.RecordsManagementFields.LastReviewDate = StringConverter.ConvertToDate(field.Value);
                            break;
                        case "RMNextReviewDate":
                            this.RecordsManagementFields.NextReviewDate = StringConverter.ConvertToDate(field.Value);
                            break;
                        case "RMOriginator":
                            this.RecordsManagementFields.Originator = field.Value;
                            break;
                        case "RMReceivedDate":
                            this.RecordsManagementFields.ReceivedDate = StringConverter.ConvertToDate(field.Value);
                            break;
                        case "RMRSI":
                            this.RecordsManagementFields.RSI = field.Value;
                            break;
                        case "RMSentTo":
                            this.RecordsManagementFields.SentTo = field.Value;
                            break;
                        case "RMStatus":
                            this.RecordsManagementFields.Status = field.Value;
                            break;
                        case "RMStatusDate":
                            this.RecordsManagementFields.StatusDate = StringConverter.ConvertToDate(field.Value);
                            break;
                        case "RMStorage":
                            this.RecordsManagementFields.Storage = field.Value;
                            break;
                        case "RMSubject":
                            this.RecordsManagementFields.Subject = field.Value;
                            break;
                        case "WorkflowMap":
                            var map = new NodeProperties_Struct();
                            LivelinkProxy.SplitNodeIdString(field.Value, out map.ID, out map.Volume);
                            this._workflowMap = map;
                            break;
                        case "InheritCategories":
                            // Accepts y, yes, t, true or 1 in any letter case as the whole value;
                            // anything else, such as "no" or " yes" with a leading space, gives
                            // false.
                            _inheritCategories = Regex.IsMatch(field.Value, "^(y(es)?|t(rue)?|1)$", RegexOptions.IgnoreCase); ;
                            break;
                        default:
                            var field_type = GetCustomFieldType(field.FieldName);
                            switch (field_type)
                            {
                                case CustomFieldType_Enum.DocumentAttribute:
                                    custom_fields_1.Add(field);

                                    break;
                                case CustomFieldType_Enum.SubFolderName:
                                case CustomFieldType_Enum.SubFolderNickname:
                                case CustomFieldType_Enum.SubFolderClassification:
                                case CustomFieldType_Enum.SubFolderMarkOfficial:
                                case CustomFieldType_Enum.SubFolderAttribute:
                                    // Extract relavent numerical ID from "SubFolderNN" leading portion of attribute name string (start at index 0)
                                    string folder_number = Regex.Replace(field.FieldName, @"^\[?(SubFolder|CompoundDocument)([0-9]{1,2}).*$", "$2", RegexOptions.IgnoreCase);

                                    // container_type is only stored when the field sets the name,
                                    // so a slot's type comes from its name field; any name
                                    // containing SubFolder, in any case, counts as a folder.
                                    ContainerType_Enum container_type = Regex.IsMatch(field.FieldName, @"SubFolder", RegexOptions.IgnoreCase) ? ContainerType_Enum.Folder : ContainerType_Enum.CompoundDocument;

                                    // Numbers are 1-based, so "[SubFolder3]Nickname" fills index
                                    // 2; SubFolder0 gives -1, which makes the array access below
                                    // throw.
                                    int folder_index = int.Parse(folder_number) - 1;

                                    // SubFolderN and CompoundDocumentN with the same N share one
                                    // slot. For example, with 2 slots,
                                    // "[CompoundDocument4]Nickname" resizes the array to 4 and
                                    // keeps slots 0 and 1.
                                    int required_array_size = this._subFolders == null ? 0 : this._subFolders.Length;
                                    required_array_size = Math.Max((folder_index + 1), required_array_size);

                                    Array.Resize(ref this._subFolders, required_array_size);

                                    switch (field_type)
                                    {
                                        case CustomFieldType_Enum.SubFolderName:
                                            this._subFolders[folder_index].DisplayName = field.Value;
                                            this._subFolders[folder_index].ContainerType = container_type;
                                            break;
                                        case CustomFieldType_Enum.SubFolderClassification:
                                            // A single integer here, unlike the comma list
                                            // accepted for the document's own Classification.
                                            this._subFolders[folder_index].ClassificationID = int.Parse(field.Value);
                                            break;
                                        case CustomFieldType_Enum.SubFolderMarkOfficial:
                                            // Same whole-value yes/true/1 test as
                                            // InheritCategories.
                                            this._subFolders[folder_index].MarkOffical = Regex.IsMatch(field.Value, @"^(y(es)?|t(rue)?|1)$", RegexOptions.IgnoreCase);
                                            break;
                                        case CustomFieldType_Enum.SubFolderNickname:
                                            this._subFolders[folder_index].Nickname = field.Value;
                                            break;
                                        case CustomFieldType_Enum.SubFolderAttribute:
                                            // Attribute fields keep their prefix for now; the slot
                                            // is still created above, so
                                            // ProcessSubFolderAttributeFields will visit it.
                                            custom_fields_2.Add(field);
                                            break;
                                    }
                                    break;
                                case CustomFieldType_Enum.Unknown:
                                    // Throws for any non-empty field whose name fits no pattern,
                                    // which stops the constructor.
                                    throw new Exception("Unknown field detected - "+ field.FieldName);
                            }
                            break;
                    }
                }
            }
            // Runs after the loop so that attributes of one category spread over several fields
            // are merged into one CategoryValue.
            this._categoryValues = CategoryHelper.BuildCategoryAttributes(_logger, custom_fields_1).ToArray();

            // Called last, once every sub-folder slot exists.
            this.ProcessSubFolderAttributeFields(custom_fields_2.ToArray());
        }

        /// <summary>
        /// Gives each sub-folder the categories built from fields whose names start with
        /// "[SubFolderN]" or "[CompoundDocumentN]". The prefix is removed before parsing as "ID::Version::Name".
        /// </summary>
        private void ProcessSubFolderAttributeFields(UploadTargetField[] fields)
        {
            if (this._subFolders != null && fields != null)
            {
                // Every slot is visited, so a sub-folder without attribute fields still gets an
                // empty CategoryValues array; the fields are scanned again for each slot.
                for (int i = 0; i < this._subFolders.Length; i++)
                {
                    ContainerProperties_Struct folder = this._subFolders[i];

                    var sub_fields = new List<UploadTargetField>();
                    for (var j = 0; j < fields.Length; j++)
                    {
                        UploadTargetField field = fields[j];
                        // The "[SubFolderN]" or "[CompoundDocumentN]" prefix is matched in any
                        // letter case, and N is compared as a number.
                        var folder_name = Regex.Match(field.FieldName, @"^\[(SubFolder|CompoundDocument)([0-9]{1,2})\]", RegexOptions.IgnoreCase);

                        if (folder_name.Success && int.Parse(folder_name.Groups[2].Value) == i + 1)
                        {
                            // String.Replace removes every copy of the matched prefix text in the
                            // name, not only the leading one.
                            field.FieldName = field.FieldName.Replace(folder_name.Value, "");
                            sub_fields.Add(field);
                        }
                    }

                    folder.CategoryValues = CategoryHelper.BuildCategoryAttributes(_logger, sub_fields).ToArray();

                    // Writing the copy back stores the new CategoryValues in the array slot.
                    this._subFolders[i] = folder;
                }
            }
        }


        /// <summary>
        /// Result of GetCustomFieldType for names not handled by the fixed cases.
        /// </summary>
        enum CustomFieldType_Enum
        {
            DocumentAttribute,
            SubFolderName,
            SubFolderNickname,
            SubFolderClassification,
            SubFolderMarkOfficial,
            SubFolderAttribute,
            Unknown
        }

        /// <summary>
        /// Checks patterns in order, ignoring case. Document attributes need a 1–12 digit ID, a 1–3
        /// digit version and "::". Sub-folder names are a bare "SubFolderN" or "CompoundDocumentN"
        /// with one or two digits, and the other kinds need the bracketed prefix. So
        /// "123::1::Title" is a document attribute, "[SubFolder2]456::1::Status" a sub-folder
        /// attribute, "SubFolder2" a name, and "[SubFolder2]Name" is Unknown. A long ID passes here
        /// but can exceed int.MaxValue in ParseAttributeInfoString, which then throws.
        /// </summary>
        private CustomFieldType_Enum GetCustomFieldType(string field_name)
        {
            if (Regex.IsMatch(field_name, @"^[0-9]{1,12}::[0-9]{1,3}::.*$", RegexOptions.IgnoreCase))
            {
                return CustomFieldType_Enum.DocumentAttribute;
            }
            else if (Regex.IsMatch(field_name, @"^(SubFolder|CompoundDocument)[0-9]{1,2}$", RegexOptions.IgnoreCase))
            {
                return CustomFieldType_Enum.SubFolderName;
            }
            else if (Regex.IsMatch(field_name, @"^\[(SubFolder|CompoundDocument)[0-9]{1,2}\]Classification$", RegexOptions.IgnoreCase))
            {
                return CustomFieldType_Enum.SubFolderClassification;
            }
            else if (Regex.IsMatch(field_name, @"^\[(SubFolder|CompoundDocument)[0-9]{1,2}\]Nickname$", RegexOptions.IgnoreCase))
            {
                return CustomFieldType_Enum.SubFolderNickname;
            }
            else if (Regex.IsMatch(field_name, @"^\[(SubFolder|CompoundDocument)[0-9]{1,2}\]MarkOfficial$", RegexOptions.IgnoreCase))
            {
                return CustomFieldType_Enum.SubFolderMarkOfficial;
            }
            else if (Regex.IsMatch(field_name, @"^\[(SubFolder|CompoundDocument)[0-9]{1,2}\][0-9]{1,12}::[0-9]{1,3}::.*$", RegexOptions.IgnoreCase))
            {
                return CustomFieldType_Enum.SubFolderAttribute;
            }
            else
            {
                return CustomFieldType_Enum.Unknown;
            }
        }

        /// <summary>
        /// The only property with a setter, so the document name can be changed after construction;
        /// it is null unless a Title field was given.
        /// </summary>
        internal string DocumentName
        {
            get { return _documentName; }
            set { _documentName = value; }
        }
        internal string Description { get { return _description; } }
        internal string Nickname { get { return _nickname; } }
        /// <summary>
        /// CategoryValues is never null but may be empty, while ClassificationIDs,
        /// SupplementalMarkings and SubFolders stay null when no matching field was given.
        /// </summary>
        internal CategoryValue[] CategoryValues { get { return _categoryValues; } }
        internal int[] ClassificationIDs { get { return _classificationID; } }
        internal int? SecurityLevel { get { return _securityLevel; } }
        internal string[] SupplementalMarkings { get { return _supplementalMarkings; } }
        internal NodeProperties_Struct ParentNode { get { return _parentNode; } }
        internal NodeProperties_Struct? WorkflowMap { get { return _workflowMap; } }
        internal ContainerProperties_Struct[] SubFolders { get { return _subFolders; } }
        internal bool InheritCategories { get { return _inheritCategories; } }
    }
}
