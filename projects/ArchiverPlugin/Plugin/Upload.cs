/*
 * Exposes the archive's upload settings and fields to the host and adds documents to the
 * connection's current archive. The constructor builds five upload parameters. On each upload,
 * ExtractUploadParameters turns their string values into an ArchiveSettings, which is handed to
 * the current archive. The document and, when indexes are stored, the index file are then checked
 * on disk and added. Custom fields come from the current archive's field names, so both uploading
 * and field listing need a successful Connect first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PriraTor.Interfaces;
using PriraTor.PluginUtils.Common;
using ArchiverPlugin.Archiver.Models;


namespace ArchiverPlugin.Plugin
{
    internal class Upload : IUpload
    {
        /// <summary>
        /// Checkbox parameters are lookup lists whose values are these two strings; only the exact
        /// checked string counts as true.
        /// </summary>
        const string CHECKED_VALUE = "CheckBox:Checked";
        const string UNCHECKED_VALUE = "CheckBox:Unchecked";

        public const string STORE_INDEXES = "StoreIndexes";
        public const string USE_ORIGINAL_FILENAMES = "UseOriginalFilenames";
        public const string CUSTOM_SEARCH_PATH = "CustomSearchPath";
        public const string MAX_ARCHIVE_SIZE = "MaxArchiveSize";
        public const string MAX_FILE_COUNT = "MaxFileCount";

        const string DEFAULT_FIELD_TYPE = "String";

        private Connection _connection;

        private UserConfigurableParameter[] _params;
        private UploadTargetField[] _builtInFields;
        private UploadTargetField[] _fields;
        private string[] CHECKBOX_OPTIONS = { CHECKED_VALUE, UNCHECKED_VALUE};
        private string[] FIELD_TYPES = { DEFAULT_FIELD_TYPE };
        private string[] MAX_FILE_COUNT_OPTIONS = { "0", "1000", "5000", "10000"};

        public Upload(Connection connection)
        {
            _connection = connection;
            _connection.Logger.LogInfoNormal("ArchiverPlugin.Upload");

            Helper ph = new Helper();

            ArrayUtil.Append(ref _params, ph.CreateLookupParameter(USE_ORIGINAL_FILENAMES, "Use original filenames", ParameterType.LOOKUP_LIST, CHECKED_VALUE, "Store images using the original filename instead of the archive ID. Cannot be changed after archive creation.", ref CHECKBOX_OPTIONS, false));
            ArrayUtil.Append(ref _params, ph.CreateLookupParameter(STORE_INDEXES, "Store index files", ParameterType.LOOKUP_LIST, CHECKED_VALUE, "Store KFI index files alongside the image files. Cannot be changed after archive creation.", ref CHECKBOX_OPTIONS, false));
            ArrayUtil.Append(ref _params, ph.CreateParameter(CUSTOM_SEARCH_PATH, "Custom HTML path", ParameterType.FILE, "", "Path to your own HTML files for the search page. You would normally leave this empty. Only available when creating a new archive.", false));
            ArrayUtil.Append(ref _params, ph.CreateParameter(MAX_ARCHIVE_SIZE, "Max archive size (MB)", ParameterType.FLOATING_POINT, "0", "Limit the maximum size for this archive and disallow uploads that would go over the limit.", false));
            // Although a lookup list is supplied, the type is INTEGER, and the value is later
            // parsed as an unsigned whole number.
            ArrayUtil.Append(ref _params, ph.CreateLookupParameter(MAX_FILE_COUNT, "Max file count", ParameterType.INTEGER, "0", "Limit the number of files in a single document directory, and create new directories as required.", ref MAX_FILE_COUNT_OPTIONS, false));
        }

        #region IUpload implementation

        public bool AllowArbitraryFieldNameEntry(ref UserConfigurableParameter[] upload_parameters)
        {
            _connection.Logger.LogTodoItem("ArchiverPlugin.AllowArbitraryFieldNameEntry - should this become false once archive is inited?");
            return true;
        }

        public int BrowseStaticFieldValue(string field_name, ref string field_value, ref UserConfigurableParameter[] upload_parameters, ref UploadTargetField[] upload_fields)
        {
            _connection.Logger.LogWarnNormal("ArchiverPlugin.BrowseStaticFieldValue is not used in Archiver.");
            return 0;
        }

        public int EditCustomParameter(string parameter_id, ref UserConfigurableParameter[] upload_parameters, ref string value_out)
        {
            _connection.Logger.LogWarnNormal("ArchiverPlugin.EditCustomParameter is not used in Archiver.");
            return 0;
        }

        public int GetBuiltinUploadFields(ref UploadTargetField[] upload_fields)
        {
            upload_fields = _builtInFields;
            return 1;
        }

        public int GetCustomUploadFields(ref UploadTargetField[] upload_fields, ref UserConfigurableParameter[] upload_parameters, ref UploadTargetField[] custom_fields)
        {
            try
            {
                // With no current archive this throws, which the catch turns into -1 and a user
                // error message.
                var fields = _connection.CurrentArchive.Fieldnames;
                var upload_fields_list = new List<UploadTargetField>(fields.Count);
                foreach (var f in fields)
                {
                    // Each archive field becomes a user-custom field of the single String type.
                    UploadTargetField field = _connection.PluginHelper.CreateField(f, "", false, ref FIELD_TYPES, DEFAULT_FIELD_TYPE, false, false, 0, 0, false);
                    field.isUserCustom = true;
                    upload_fields_list.Add(field);
                }
                custom_fields = upload_fields_list.ToArray();
                return 1;
            }
            catch (Exception e)
            {
                _connection.Logger.LogUserErrorMessage($"Obtaining the list of fields from the archive failed.");
                _connection.Logger.LogException(e);
                return -1;
            }
        }

        public int GetUploadFieldTypes(ref string[] upload_field_types)
        {
            upload_field_types = FIELD_TYPES;
            return 1;
        }

        public bool UploadDocument(string document_path, string index_file_path, ref UploadTargetField[] upload_fields, ref UserConfigurableParameter[] upload_parameters, ref IStatusProvider upload_status)
        {
            bool success = false;

            // Three steps: initialising, adding, and the final outcome; a failed parameter or file
            // check skips the middle step.
            upload_status.ProgessIncrements = 3;
            upload_status.IncrementStatus("Initializing upload.");

            // Two fields with the same FieldName make ToDictionary throw ArgumentException, which
            // this method does not catch.
            Dictionary<string, string> fields = upload_fields.ToDictionary(field => field.FieldName, field => field.Value);
            var settings = new ArchiveSettings();
            // If any parameter is missing or unparseable, nothing is sent to the archive and the
            // upload reports failure.
            if (ExtractUploadParameters(ref upload_parameters, ref settings))
            {
                // Settings reach the archive before the files are checked, so this runs even when
                // the upload then fails for a missing file.
                _connection.CurrentArchive.EnsureSettings(settings);

                // The document must exist; the index file matters only when StoreIndexes is true,
                // so with StoreIndexes false a missing index path still uploads.
                if (File.Exists(document_path) && (((bool)settings.StoreIndexes && File.Exists(index_file_path)) || false == (bool)settings.StoreIndexes))
                {
                    upload_status.IncrementStatus("Adding document to archive.");
                    success = _connection.CurrentArchive.AddDocument(document_path, index_file_path, fields, settings);
                }
                else if (File.Exists(document_path))
                {
                    _connection.Logger.LogWarnSevere($"The index file does not exist so cannot complete the upload: '{index_file_path}'");
                }
                else
                {
                    _connection.Logger.LogWarnSevere($"The document file does not exist so cannot complete the upload: '{document_path}'");
                }
                
            }

            if (success) upload_status.IncrementStatus("Upload completed successfully.");
            else upload_status.IncrementStatus("Upload failed. See log for details.");
            return success;
        }

        bool ExtractUploadParameters(ref UserConfigurableParameter[] upload_parameters, ref ArchiveSettings settings)
        {
            bool success = false;

            try
            {
                bool parsed = true;
                // A duplicate parameter ID makes ToDictionary throw ArgumentException, handled by
                // the general catch; a missing ID throws KeyNotFoundException at its lookup below.
                Dictionary<string, string> param = upload_parameters.ToDictionary(p => p.ID, p => p.Value);

                settings.UseOriginalFilenames = CheckboxValueToBoolean(param[USE_ORIGINAL_FILENAMES]);
                settings.StoreIndexes = CheckboxValueToBoolean(param[STORE_INDEXES]);
                settings.CustomSearchPath = param[CUSTOM_SEARCH_PATH];
                UInt32 temp_uint = 0;
                double temp_double = 0;
                // The size accepts non-negative numbers, so "-1" is rejected; a fraction such as
                // "1.5" is rounded up to the next whole megabyte.
                if (Double.TryParse(param[MAX_ARCHIVE_SIZE], out temp_double) && temp_double >= 0 && temp_double <= UInt32.MaxValue)
                {
                    settings.MaxArchiveSize = (UInt32)Math.Ceiling(temp_double);
                }
                else
                {
                    _connection.Logger.LogUserErrorMessage($"The Max Archive Size value '{param[MAX_ARCHIVE_SIZE]}' is not a number. Please check the upload settings.");
                    settings.MaxArchiveSize = 0;
                    parsed = false;
                }
                // Negative numbers, fractions and text fail here, for example "-5" or "1000.5",
                // while "1000" gives 1000.
                if (UInt32.TryParse(param[MAX_FILE_COUNT], out temp_uint))
                {
                    settings.MaxFileCount = temp_uint;
                }
                else
                {
                    _connection.Logger.LogUserErrorMessage($"The Max File Count value '{param[MAX_FILE_COUNT]}' is not a number. Please check the upload settings.");
                    settings.MaxFileCount = 0;
                    // Both limits are always checked so that each bad value gets its own message
                    // before failure is returned.
                    parsed = false;
                }

                // True only if both numeric limits parsed; the checkbox and path values are taken
                // as given.
                success = parsed;
            }
            catch (KeyNotFoundException kne)
            {
                _connection.Logger.LogErrorSevere("A parameter required for uploading to PriraTor Archive was missing.");
                _connection.Logger.LogException(kne);
            }
            catch (Exception e)
            {
                _connection.Logger.LogErrorSevere("There was an error with the upload parameters to PriraTor Archive.");
                _connection.Logger.LogException(e);
            }
            return success;
        }

        public UserConfigurableParameter[] UploadParameters
        {
            get
            {
                return _params;
            }
        }
        #endregion

        internal bool CheckboxValueToBoolean(string checkbox_value)
        {
            // Case-sensitive exact match; any other value, including an empty string or null,
            // gives false.
            return checkbox_value == CHECKED_VALUE;
        }
    }
}
