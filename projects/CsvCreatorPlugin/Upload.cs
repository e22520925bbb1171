/*
 * Writes an upload's field values into a single CSV file and, if asked, copies the source document
 * next to it. The constructor registers the user parameters, and UploadDocument reads them,
 * resolves the output path and encoding, then calls ParseUploadFields to turn field names into
 * header and data rows. Those rows are written in ascending line order, with cells in ascending
 * column order, either onto the end of an existing file or into a new or truncated one. The nested
 * row and value classes carry the parsed line and column numbers between parsing and writing. Any
 * exception during the upload is logged and turns the result into false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using PriraTor.Interfaces;
using PriraTor.IO;
using PriraTor.PluginUtils.Common;

namespace CsvCreatorPlugin
{
    /// <summary>
    /// Writes the upload fields to one CSV file, arranged by line and column numbers taken from the
    /// field names.
    /// </summary>
    internal class Upload: IUpload
    {
        #region Parameters

        /// <summary>
        /// These IDs are the keys that UploadDocument passes to GetParameterValue, so renaming one
        /// breaks the lookup of saved values.
        /// </summary>
        private const string CREATE_HEADER_PARAM_ID = "CreateHeader";
        private const string CREATE_HEADER_DESCRIPTION =
            "Check this option to create a header row in the output CSV file using the target field names";
        private const string OUTPUT_FOLDER_PARAM_ID = "OutputFolder";
        private const string OUTPUT_FOLDER_DESCRIPTION =
            "Enter the folder path to output the CSV file to, or leave blank to use the upload document's folder";
        private const string OUTPUT_BASE_FILENAME_PARAM_ID = "OutputBaseFilename";
        private const string OUTPUT_BASE_FILENAME_DESCRIPTION =
            "Enter the base name to use for the output CSV file, or leave blank to use the upload document's base name";
        private const string OUTPUT_FILE_EXTENSION_PARAM_ID = "OutputFileExtension";
        private const string OUTPUT_FILE_EXTENSION_DESCRIPTION =
            "Enter the extension to use for the output CSV file, or leave blank to use the default CSV extension";
        private const string OUTPUT_TEXT_ENCODING_PARAM_ID = "OutputTextEncoding";
        private const string OUTPUT_TEXT_ENCODING_DESCRIPTION =
            "Select the text encoding to use for the output CSV file";
        /// <summary>
        /// These two names are the only values the encoding switch in UploadDocument recognises.
        /// Any other value falls back to Encoding.Default.
        /// </summary>
        private const string DEFAULT_TEXT_ENCODING = "Default";
        private const string UTF8_TEXT_ENCODING = "UTF8";
        private const string APPEND_EXISTING_PARAM_ID = "AppendToExistingCsv";
        private const string APPEND_EXISTING_DESCRIPTION =
            "Check this option to append to existing CSVs, otherwise leave unchecked to overwrite";
        private const string COPY_DOCUMENT_PARAM_ID = "CopyDocument";
        private const string COPY_DOCUMENT_DESCRIPTION = "Check this option to copy the upload document to the output folder";
        #endregion

        #region Output Field Choices

        private const string STRING_FIELD_TYPE = "String";
        /// <summary>
        /// A checkbox counts as on only when its value equals CHECKBOX_OPTIONS[0], the checked
        /// text. The constructor uses index 1 as the default, so every checkbox starts off.
        /// </summary>
        private const string CHECKBOX_CHECKED = "CheckBox:Checked";
        private const string CHECKBOX_UNCHECKED = "CheckBox:UnChecked";

        /// <summary>
        /// These arrays are passed by ref to the parameter helper, so they are instance fields
        /// rather than constants.
        /// </summary>
        private readonly string[] TEXT_ENCODINGS = {DEFAULT_TEXT_ENCODING, UTF8_TEXT_ENCODING};
        private readonly string[] STRING_FIELD_TYPES = {STRING_FIELD_TYPE};
        private readonly string[] CHECKBOX_OPTIONS = {CHECKBOX_CHECKED, CHECKBOX_UNCHECKED};
        /// <summary>
        /// The first entry, "csv", is also the default given to the extension parameter in the
        /// constructor.
        /// </summary>
        private readonly string[] FILE_EXTENSIONS = {"csv", "txt"};
        

        #endregion

        /// <summary>
        /// Supplies the Logger and the Settings placeholder replacement used during uploads.
        /// </summary>
        private Connection _connection;
        /// <summary>
        /// Starts null. Each AddParameter call in the constructor receives it by ref to add one
        /// entry, and UploadParameters returns it.
        /// </summary>
        private UserConfigurableParameter[] _params;
        /// <summary>
        /// Matches names such as "Header[1]:Column[2]"; the field's value becomes that header
        /// cell's text.
        /// </summary>
        private readonly Regex _headerFieldRegex = new Regex("^Header\\[(?<line>[0-9]+)\\]:Column\\[(?<column>[0-9]+)\\]", RegexOptions.IgnoreCase);
        /// <summary>
        /// Matches "Line[n]:Column[m]" with an optional ":name" suffix that supplies the header
        /// name when no Header fields are given.
        /// </summary>
        private readonly Regex _dataFieldRegex = new Regex("^Line\\[(?<line>[0-9]+)\\]:Column\\[(?<column>[0-9]+)\\](:(?<name>.*))?$", RegexOptions.IgnoreCase);

        /// <summary>
        /// Registers seven parameters in a fixed order: folder, base name, extension, encoding,
        /// header, append and copy. Folder and base name default to empty, the extension to "csv",
        /// the encoding to UTF8 and the three checkboxes to unchecked.
        /// </summary>
        public Upload(Connection connection)
        {
            _connection = connection;

            var helper = new Helper();
            UserConfigurableParameter param = helper.CreateParameter(OUTPUT_FOLDER_PARAM_ID, "Folder Path",
                ParameterType.FOLDER, "", OUTPUT_FOLDER_DESCRIPTION, false);
            helper.AddParameter(ref _params, ref param);
            param = helper.CreateParameter(OUTPUT_BASE_FILENAME_PARAM_ID, "Base Filename",
                ParameterType.STRING, "", OUTPUT_BASE_FILENAME_DESCRIPTION, false);
            helper.AddParameter(ref _params, ref param);
            param = helper.CreateLookupParameter(OUTPUT_FILE_EXTENSION_PARAM_ID, "File Extension",
                ParameterType.LIST_FIXED, "csv", OUTPUT_FILE_EXTENSION_DESCRIPTION, ref FILE_EXTENSIONS, false);
            helper.AddParameter(ref _params, ref param);
            param = helper.CreateLookupParameter(OUTPUT_TEXT_ENCODING_PARAM_ID, "Text Encoding",
                ParameterType.KEY_VALUE_LIST, UTF8_TEXT_ENCODING, OUTPUT_TEXT_ENCODING_DESCRIPTION, ref TEXT_ENCODINGS, false);
            helper.AddParameter(ref _params, ref param);
            param = helper.CreateLookupParameter(CREATE_HEADER_PARAM_ID, "Create Header Row",
                ParameterType.KEY_VALUE_LIST, CHECKBOX_OPTIONS[1], CREATE_HEADER_DESCRIPTION, ref CHECKBOX_OPTIONS, false);
            helper.AddParameter(ref _params, ref param);
            param = helper.CreateLookupParameter(APPEND_EXISTING_PARAM_ID, "Append To Existing CSV",
                ParameterType.KEY_VALUE_LIST, CHECKBOX_OPTIONS[1], APPEND_EXISTING_DESCRIPTION, ref CHECKBOX_OPTIONS, false);
            helper.AddParameter(ref _params, ref param);
            param = helper.CreateLookupParameter(COPY_DOCUMENT_PARAM_ID, "Copy Document",
                ParameterType.KEY_VALUE_LIST, CHECKBOX_OPTIONS[1], COPY_DOCUMENT_DESCRIPTION, ref CHECKBOX_OPTIONS, false);
            helper.AddParameter(ref _params, ref param);
        }

        /// <summary>
        /// One header cell taken from a Header[n]:Column[m] field, or built from a data cell's name
        /// when no header fields exist.
        /// </summary>
        internal class CsvHeaderValue
        {
            public int LineNo { get; set; }
            public int ColumnNo { get; set; }
            public string HeaderName { get; set; }
        }

        /// <summary>
        /// Header cells that share a line number.
        /// </summary>
        internal class CsvHeaderRow
        {
            public int LineNo { get; set; }
            public List<CsvHeaderValue> Items { get; } = new List<CsvHeaderValue>();
            /// <summary>
            /// Built anew on each read; OrderBy is stable, so equal column numbers keep the order
            /// the fields came in.
            /// </summary>
            public List<CsvHeaderValue> SortedItems => Items.OrderBy(i => i.ColumnNo).ToList();
        }

        /// <summary>
        /// One data cell. HeaderName is read only when header names are built from the first data
        /// row.
        /// </summary>
        internal class CsvDataValue
        {
            public int LineNo { get; set; }
            public int ColumnNo { get; set; }
            public string HeaderName { get; set; }
            public string Value { get; set; }
        }

        /// <summary>
        /// SortedItems uses the same stable column sort as CsvHeaderRow, so data cells with equal
        /// column numbers keep the order they arrived in.
        /// </summary>
        internal class CsvDataRow
        {
            public int LineNo { get; set; }
            public List<CsvDataValue> Items { get; } = new List<CsvDataValue>();
            public List<CsvDataValue> SortedItems => Items.OrderBy(i => i.ColumnNo).ToList();
        }

        #region Implementation of IUpload

        public bool AllowArbitraryFieldNameEntry(ref UserConfigurableParameter[] upload_parameters)
        {
            // Any field name is allowed, because ParseUploadFields reads the layout from the names
            // themselves and places unmatched names in the default row.
            return true;
        }

        public int BrowseStaticFieldValue(string field_name, ref string field_value,
            ref UserConfigurableParameter[] upload_parameters,
            ref UploadTargetField[] upload_fields)
        {
            return (int) PluginOperationStatusValue.STAT_PLUGIN_NO_CHANGE;
        }

        public int EditCustomParameter(string parameter_id, ref UserConfigurableParameter[] upload_parameters,
            ref string value_out)
        {
            return (int) PluginOperationStatusValue.STAT_PLUGIN_NO_CHANGE;
        }

        public int GetBuiltinUploadFields(ref UploadTargetField[] upload_fields)
        {
            // No built-in fields are offered, so every field the parser sees comes from the user.
            upload_fields = null;
            return (int) PluginOperationStatusValue.STAT_PLUGIN_SUCCESS;
        }

        public int GetCustomUploadFields(ref UploadTargetField[] upload_fields,
            ref UserConfigurableParameter[] upload_parameters, ref UploadTargetField[] custom_fields)
        {
            return (int) PluginOperationStatusValue.STAT_PLUGIN_NO_CHANGE;
        }

        public int GetUploadFieldTypes(ref string[] upload_field_types)
        {
            // String is the only field type offered.
            upload_field_types = STRING_FIELD_TYPES;
            return (int)PluginOperationStatusValue.STAT_PLUGIN_SUCCESS;
        }

        /// <summary>
        /// Runs as a sequence: check the fields, read the parameters, resolve the path and
        /// encoding, make sure the folder exists, parse the fields, write the CSV and optionally
        /// copy the document. It returns false if there are no fields or if any step throws.
        /// </summary>
        public bool UploadDocument(string document_path, string index_file_path, ref UploadTargetField[] upload_fields,
            ref UserConfigurableParameter[] upload_parameters, ref IStatusProvider upload_status)
        {
            var success = true;

            try
            {
                // Without fields there is nothing to write, and header building below would fail
                // on an empty data row list.
                if (ArrayUtil.Length(upload_fields) == 0)
                {
                    _connection.Logger.LogWarnNormal("CSV Creator requires one or more upload fields to be defined");
                    _connection.Logger.LogUserErrorMessage("CSV Creator requires one or more upload fields to be defined.");
                    success = false;
                }

                // Validate upload parameters
                if (success)
                {
                    // Any value other than the checked text, including a missing one, counts as
                    // unchecked. The same applies to append_existing and copy_document.
                    var create_header = upload_parameters.GetParameterValue(CREATE_HEADER_PARAM_ID) ==
                                        CHECKBOX_OPTIONS[0];
                    var output_folder = upload_parameters.GetParameterValue(OUTPUT_FOLDER_PARAM_ID);
                    var base_filename = upload_parameters.GetParameterValue(OUTPUT_BASE_FILENAME_PARAM_ID);
                    var file_extension = upload_parameters.GetParameterValue(OUTPUT_FILE_EXTENSION_PARAM_ID);
                    var encoding_name = upload_parameters.GetParameterValue(OUTPUT_TEXT_ENCODING_PARAM_ID);
                    var append_existing = upload_parameters.GetParameterValue(APPEND_EXISTING_PARAM_ID) ==
                                          CHECKBOX_OPTIONS[0];
                    var copy_document = upload_parameters.GetParameterValue(COPY_DOCUMENT_PARAM_ID) == CHECKBOX_OPTIONS[0];

                    // Placeholders are replaced before the empty checks, so a value that resolves
                    // to empty falls back to the document's folder, base name or "csv".
                    output_folder = _connection.Settings.ReplacePlaceholders(output_folder, false, true, false);
                    base_filename = _connection.Settings.ReplacePlaceholders(base_filename, false, true, false);
                    file_extension = _connection.Settings.ReplacePlaceholders(file_extension, false, true, false);

                    if (string.IsNullOrEmpty(output_folder))
                    {
                        _connection.Logger.LogInfoDetail("Using upload document folder path");
                        // The folder comes from the document path. For example, a document at
                        // C:\in\scan.pdf gives C:\in.
                        output_folder = Path.GetDirectoryName(document_path);
                    }

                    if (string.IsNullOrEmpty(base_filename))
                    {
                        _connection.Logger.LogInfoDetail("Using upload document base filename");
                        // For the same example document the base name is "scan", so the default
                        // output becomes C:\in\scan.csv.
                        base_filename = Path.GetFileNameWithoutExtension(document_path);
                    }

                    if (string.IsNullOrEmpty(file_extension))
                    {
                        _connection.Logger.LogInfoDetail("Defaulting to CSV file extension");
                        file_extension = "csv";
                    }

                    Encoding encoding = null;
                    // An unknown or empty encoding name falls back to Encoding.Default instead of
                    // failing.
                    switch (encoding_name)
                    {
                        case DEFAULT_TEXT_ENCODING:
                            encoding = Encoding.Default;
                            break;
                        case UTF8_TEXT_ENCODING:
                            encoding = Encoding.UTF8;
                            break;
                        default:
                            encoding = Encoding.Default;
                            if (string.IsNullOrEmpty(encoding_name))
                            {
                                _connection.Logger.LogInfoDetail("Defaulting to Default text encoding");
                            }
                            else
                            {
                                _connection.Logger.LogInfoNormal(
                                    "'{0}' is not a valid encoding - Using Default text encoding instead",
                                    encoding_name);
                            }

                            break;
                    }

                    // The leading dot is trimmed so "csv" and ".csv" both give "name.csv".
                    var output_filename = base_filename + "." + file_extension.TrimStart('.');
                    var output_path = Path.Combine(output_folder, output_filename);

                    // Ensure path exists
                    if (!Directory.Exists(output_folder))
                    {
                        _connection.Logger.LogInfoNormal("Creating directory '{0}'", output_folder);
                        // CreateDirectory also creates any missing parent folders.
                        Directory.CreateDirectory(output_folder);
                    }

                    List<CsvHeaderRow> header_rows;
                    List<CsvDataRow> data_rows;
                    // Parsing runs after the folder is created, so an exception here leaves the
                    // folder in place but writes no file.
                    ParseUploadFields(upload_fields, out header_rows, out data_rows);


                    // Append to File
                    if (append_existing && File.Exists(output_path))
                    {
                        // Takes the existing file's encoding when it can be detected, otherwise
                        // the chosen one.
                        encoding = FileUtil.DetectEncodingOrNull(output_path) ?? encoding;
                        _connection.Logger.LogInfoNormal("Appending file '{0}'", output_path);

                        using (var fs = new FileStream(output_path,
                            FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                        {
                            // Moves to the end so the new lines follow the existing content
                            // instead of overwriting it, and the writer made there writes no byte order mark.
                            fs.Seek(0, SeekOrigin.End);
                            // The writer is given Encoding.Default, not the encoding found above.
                            using (var sw = new StreamWriter(fs, Encoding.Default))
                            {
                                foreach (var data_row in data_rows.OrderBy(i => i.LineNo))
                                {
                                    _connection.Logger.LogInfoNormal(String.Format("Writing data line #{0}", data_row.LineNo));
                                    // Only values are written on this path. No header row is added
                                    // to the existing file, even when create_header is set.
                                    var items = data_row.SortedItems.Select(i => i.Value).ToArray();
                                    CsvUtil.WriteLine(sw, items);
                                }
                            }
                        }
                    }
                    // Create File
                    else
                    {
                        _connection.Logger.LogInfoNormal("Creating file '{0}'", output_path);

                        // FileMode.Create truncates any existing file; this is the overwrite path.
                        using (var fs = new FileStream(output_path,
                            FileMode.Create, FileAccess.Write, FileShare.None))
                        {
                            // When the new file is written with Encoding.UTF8, StreamWriter writes
                            // a byte order mark first because the stream starts at position 0.
                            using (var sw = new StreamWriter(fs, encoding))
                            {
                                // If there are several Header[n] lines, each one becomes its own
                                // CSV line in ascending n before any data.
                                if (create_header)
                                {
                                    foreach (var header_row in header_rows.OrderBy(i => i.LineNo))
                                    {
                                        _connection.Logger.LogInfoNormal("Writing header line");
                                        // The cell text is the value of the header field, or the
                                        // name taken from the first data row when no header fields
                                        // were given.
                                        var items = header_row.SortedItems.Select(i => i.HeaderName).ToArray();
                                        CsvUtil.WriteLine(sw, items);
                                    }
                                }

                                // Same writing loop as the append path, here following any header
                                // lines.
                                foreach (var data_row in data_rows.OrderBy(i => i.LineNo))
                                {
                                    _connection.Logger.LogInfoNormal(String.Format("Writing data line #{0}", data_row.LineNo));
                                    var items = data_row.SortedItems.Select(i => i.Value).ToArray();
                                    CsvUtil.WriteLine(sw, items);
                                }
                            }
                        }
                    }

                    if (copy_document)
                    {
                        // The copy takes the CSV's folder and base name with the document's own
                        // extension, and File.Copy overwrites an existing file of that name.
                        output_path = Path.ChangeExtension(output_path, Path.GetExtension(document_path));
                        _connection.Logger.LogInfoNormal("Copying document to '{0}'", output_path);
                        File.Copy(document_path, output_path, true);
                    }

                    _connection.Logger.LogInfoNormal("Create successful");
                    // Any exception above sets success to false in the catch, and its message is
                    // shown to the user.
                    success = true;
                }

            }
            catch (Exception ex)
            {
                // Both the full exception and its message reach the logger: the first through
                // LogException, the second as a user error message.
                _connection.Logger.LogException(ex);
                _connection.Logger.LogUserErrorMessage(ex.Message);
                success = false;
            }


            // Returns false if there were no fields or an exception was caught. Otherwise it
            // returns true.
            return success;
        }

        /// <summary>
        /// Groups fields into header and data rows by line number; column order inside a row is
        /// settled later by SortedItems.
        /// </summary>
        void ParseUploadFields(IEnumerable<UploadTargetField> upload_fields, out List<CsvHeaderRow> header_rows, out List<CsvDataRow> data_rows)
        {
            // Fields are first sorted into two flat lists and then grouped into rows by line
            // number below.
            var header_values = new List<CsvHeaderValue>();
            var data_values = new List<CsvDataValue>();

            // Split header fields into structures
            foreach (var field in upload_fields)
            {
                // Header names are tried first. A name matching neither pattern falls into the
                // default single line.
                if (_headerFieldRegex.IsMatch(field.FieldName))
                {
                    var match = _headerFieldRegex.Match(field.FieldName);
                    header_values.Add(new CsvHeaderValue
                    {
                        LineNo = Int32.Parse(match.Groups["line"].Value),
                        ColumnNo = Int32.Parse(match.Groups["column"].Value),
                        HeaderName = field.Value
                    });
                }
                else if (_dataFieldRegex.IsMatch(field.FieldName))
                {
                    var match = _dataFieldRegex.Match(field.FieldName);
                    data_values.Add(new CsvDataValue
                    {
                        LineNo = Int32.Parse(match.Groups["line"].Value),
                        ColumnNo = Int32.Parse(match.Groups["column"].Value),
                        HeaderName = match.Groups["name"]?.Value,
                        Value = field.Value
                    });
                }
                else
                {
                    // If the fields are not named in a certain way then fall back to default behaviour:
                    // one line with columns equal to number of fields
                    data_values.Add(new CsvDataValue
                    {
                        LineNo = 1,
                        ColumnNo = 0,
                        HeaderName = field.FieldName,
                        Value = field.Value
                    });
                }
            }

            _connection.Logger.LogInfoNormal("Constructing data lines");
            // Built fresh on each call and returned through the out parameter.
            data_rows = new List<CsvDataRow>();

            // Construct lines from fields
            foreach (var data_item in data_values)
            {
                // Rows keep the order their line number first appears; writers sort by LineNo when
                // emitting.
                var row = data_rows.FirstOrDefault(row => row.LineNo == data_item.LineNo);
                if (row == null)
                {
                    row = new CsvDataRow { LineNo = data_item.LineNo };
                    data_rows.Add(row);
                }

                row.Items.Add(data_item);
            }

            // Construct header line(s)
            _connection.Logger.LogInfoNormal("Constructing header lines");
            header_rows = new List<CsvHeaderRow>();
            // When header fields exist, data cell names are ignored and only these fields form the
            // header lines.
            if (header_values.Any())
            {
                foreach (var header_item in header_values)
                {
                    var row = header_rows.FirstOrDefault(row => row.LineNo == header_item.LineNo);
                    if (row == null)
                    {
                        row = new CsvHeaderRow { LineNo = header_item.LineNo };
                        header_rows.Add(row);
                    }

                    row.Items.Add(header_item);
                }
            }
            else
            {
                _connection.Logger.LogInfoDetail("Getting header names from data fields");
                
                // Well... it has to be on line 1
                var map_1_1 = new CsvHeaderRow();
                header_rows.Add(map_1_1);

                // At least one data row exists here, because the caller requires one or more
                // fields and every field becomes a data value when there are no header fields.
                foreach (var data_item in data_rows.First().SortedItems)
                {
                    map_1_1.Items.Add(new CsvHeaderValue{ LineNo = 1, ColumnNo = data_item.ColumnNo, HeaderName = data_item.HeaderName});
                }
            }

        }
        
        #endregion

        #region Implementation of IPlugin

        public UserConfigurableParameter[] UploadParameters
        {
            // Returns the array filled by the constructor. The same instance is returned every
            // time.
            get => _params;
        }

        #endregion
    }
}
