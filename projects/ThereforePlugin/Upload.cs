/*
 * Connects the host's upload step to a Therefore server: it publishes four built-in fields
 * (category, parent document, comment and line-items file), builds one custom field per usable
 * field of the chosen category, and lets the user browse for a category, a document or a keyword
 * value. At upload time it reads the built-in values, opens the optional line-items CSV, converts
 * the remaining field values through CreateCategoryFieldValue, and then either adds a version to
 * an existing document or creates a new one in the category. The built-in field array is built
 * once in the constructor and is shared by GetBuiltinUploadFields and IsBuiltinUploadField. After
 * a successful upload, the new document number is stored on the connection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PriraTor.Interfaces;
using PriraTor.PluginUtils.Common;
using PriraTor.PluginUtils.Data;
using PriraTor.PluginUtils.Forms;
using ThereforePlugin.Therefore;
using Category = ThereforePlugin.Therefore.Category;

namespace ThereforePlugin
{
    /// <summary>
    /// Every interface method here catches its own exceptions, logs them and reports failure
    /// through its return value instead of throwing to the host.
    /// </summary>
    class Upload : IUpload
    {
        /// <summary>
        /// These names are both the built-in field names sent to the host and the switch labels
        /// used to recognise those fields again when the host passes values back, so renaming one
        /// changes both sides.
        /// </summary>
        private const string CATEGORY_FIELD_NAME = "Category";
        private const string PARENT_DOCUMENT_FIELD_NAME = "Parent Document";
        private const string COMMENT_FIELD_NAME = "Comment";
        private const string LINE_ITEMS_INDEX_PATH_FIELD_NAME = "Line Items Index Path";

        /// <summary>
        /// These strings must match entries in FIELD_TYPES exactly, because SelectedType is
        /// compared against them and CreateCategoryFieldValue switches on them to pick a
        /// conversion.
        /// </summary>
        private const string BOOLEAN_FIELD_TYPE = "Boolean";
        private const string CURRENCY_FIELD_TYPE = "Currency";
        private const string DATE_FIELD_TYPE = "Date";
        private const string INTEGER_FIELD_TYPE = "Integer";
        private const string KEYWORD_FIELD_TYPE = "Keyword";
        private const string KEYWORD_MULTI_FIELD_TYPE = "Keyword Multi";
        private const string STRING_FIELD_TYPE = "String";

        private readonly Connection _connection;
        private readonly UserConfigurableParameter[] _uploadParams;
        /// <summary>
        /// Starts as null and is grown one element at a time by ArrayUtil.Append in the
        /// constructor, in the order category, parent document, comment, line-items path.
        /// </summary>
        private readonly UploadTargetField[] _uploadFields;

        /// <summary>
        /// The full list of type names offered to the host; every custom field receives this same
        /// list, so the user can retype any category field.
        /// </summary>
        private readonly string[] FIELD_TYPES = 
        {
            "String",
            "Boolean",
            "Currency",
            "Date",
            "Integer",
            "Keyword",
            "Keyword Multi",
        };

        /// <summary>
        /// Passed by ref to CreateField, which the language allows for a readonly field only inside
        /// the constructor.
        /// </summary>
        private readonly string[] STRING_FIELD_TYPES =
        {
            "String"
        };

        /// <summary>
        /// Builds the built-in field definitions once; they never change for the life of the
        /// object.
        /// </summary>
        public Upload(Connection connection)
        {
            _connection = connection;
            global::PriraTor.Interfaces.Helper helper = new global::PriraTor.Interfaces.Helper();
            
            // Create upload fields
            ArrayUtil.Append(ref _uploadFields, helper.CreateField(CATEGORY_FIELD_NAME, "", true, ref STRING_FIELD_TYPES, STRING_FIELD_TYPE, false, true, 255, 255, true));
            ArrayUtil.Append(ref _uploadFields, helper.CreateField(PARENT_DOCUMENT_FIELD_NAME, "", false, ref STRING_FIELD_TYPES, STRING_FIELD_TYPE, false, false, 255, 255, true));
            ArrayUtil.Append(ref _uploadFields, helper.CreateField(COMMENT_FIELD_NAME, "", false, ref STRING_FIELD_TYPES, STRING_FIELD_TYPE, false, false, 255, 255, false));
            // Unlike the other three built-in fields, this one passes 0 rather than 255 as the
            // first of the two length arguments.
            ArrayUtil.Append(ref _uploadFields, helper.CreateField(LINE_ITEMS_INDEX_PATH_FIELD_NAME, "", false, ref STRING_FIELD_TYPES, STRING_FIELD_TYPE, false, false, 0, 255, false));
        }

        /// <summary>
        /// Returns true whatever parameters are passed.
        /// </summary>
        public bool AllowArbitraryFieldNameEntry(ref UserConfigurableParameter[] upload_parameters)
        {
            return true;
        }

        /// <summary>
        /// Returns 1 when the user picked a value (written into field_value), 0 when the dialog was
        /// cancelled or the field has nothing to browse, and -1 when a category is missing or an
        /// exception occurred.
        /// </summary>
        public int BrowseStaticFieldValue(string field_name, ref string field_value, ref UserConfigurableParameter[] upload_parameters, ref UploadTargetField[] upload_fields)
        {
            int result = 0;
            try
            {
                switch (field_name)
                {
                    case CATEGORY_FIELD_NAME:
                        string category_name;
                        int category_id;
                        if (Connection.Server.SelectCategory(out category_name, out category_id))
                        {
                            Connection.Logger.LogInfoNormal("User selected category '{0}' Id={1}", category_name, category_id);
                            // Stores name and number as one reference string, which UploadDocument
                            // and GetCategoryByReferenceOrName later split back into its parts.
                            field_value = ObjectReferenceUtil.Create(category_name, category_id);
                            result = 1;
                        }
                        break;
                    case PARENT_DOCUMENT_FIELD_NAME:
                        int doc_no = 0;
                        // Only the document number is kept; the stream number is logged and then
                        // dropped.
                        int stream_no = -1;
                        if (Connection.Server.SelectDocument(out doc_no, out stream_no))
                        {
                            Connection.Logger.LogInfoNormal("User selected document '{0}' (Stream no. '{1}')", doc_no, stream_no);
                            // Stored as plain digits so that UploadDocument can read it back with
                            // ConvertToInteger.
                            field_value = doc_no.ToString();
                            result = 1;
                        }
                        break;
                    default:
                        // Custom fields are named after category column names, so the field name
                        // is reused below to look up the category field.
                        UploadTargetField field = upload_fields.GetFieldByName(field_name);
                        // Only keyword-typed fields have a browse dialog; for any other field the
                        // method falls through and returns 0.
                        if (field.SelectedType == KEYWORD_FIELD_TYPE || field.SelectedType == KEYWORD_MULTI_FIELD_TYPE)
                        {
                            // Reads the category currently entered by the user, which may be
                            // either a reference string or a bare name.
                            string category = upload_fields.GetFieldValue(CATEGORY_FIELD_NAME);
                            if (!string.IsNullOrEmpty(category))
                            {
                                // Fetches the keyword list from the server each time the dialog
                                // opens, keeping only the names.
                                string[] keywords = GetCategoryByReferenceOrName(category).GetFieldByColumnName(field_name).GetKeywords().Select(i => i.Name).ToArray();
                                using (ChooseFromList_Form form = new ChooseFromList_Form(Connection.Settings, Connection.Logger))
                                {
                                    form.AllowMultipleSelections = false;
                                    form.Title = "Select a keyword";
                                    form.FieldName = "Select a keyword";
                                    form.FieldDescription = "Category field";
                                    form.Items = keywords;
                                    // The current value is pre-selected only if it exactly matches
                                    // one of the listed keyword names.
                                    if (ArrayUtil.Contains(keywords, field_value))
                                    {
                                        form.SelectedItem = field_value;
                                    }
                                    if (form.ShowDialog() == DialogResult.OK)
                                    {
                                        // The chosen keyword's name, not its number, is written
                                        // back, so at upload time it takes the name branch of the
                                        // keyword conversion.
                                        field_value = keywords[form.SelectedIndex];
                                        result = 1;
                                    }
                                }
                            }
                            else
                            {
                                Connection.Logger.LogWarnNormal("Category name is required");
                                Connection.Logger.LogUserErrorMessage("Category name is required");
                                result = -1;
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Connection.Logger.LogException(ex);
                Connection.Logger.LogUserErrorMessage("Browse field error - {0}", ex.Message);
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// No custom parameters exist, so 0 is returned without reading or changing anything.
        /// </summary>
        public int EditCustomParameter(string parameter_id, ref UserConfigurableParameter[] upload_parameters, ref string value_out)
        {
            return 0;
        }

        /// <summary>
        /// Hands the host the same array instance that IsBuiltinUploadField later checks against.
        /// </summary>
        public int GetBuiltinUploadFields(ref UploadTargetField[] upload_fields)
        {
            upload_fields = _uploadFields;
            return 1;
        }

        /// <summary>
        /// Returns 1 on success even when no category field qualifies, in which case custom_fields
        /// stays null; returns -1 when no category is set or the lookup fails.
        /// </summary>
        public int GetCustomUploadFields(ref UploadTargetField[] upload_fields, ref UserConfigurableParameter[] upload_parameters, ref UploadTargetField[] custom_fields)
        {
            int result = 1;
            custom_fields = null;
            try
            {
                string category_name = upload_fields.GetFieldValue(CATEGORY_FIELD_NAME);
                if (!string.IsNullOrEmpty(category_name))
                {
                    Category category = GetCategoryByReferenceOrName(category_name);
                    
                    Connection.Logger.LogInfoNormal("Getting custom fields for category '{0}'", category.Name);
                    
                    foreach (CategoryField category_field in category.GetFields())
                    {
                        Connection.Logger.LogInfoNormal("Processing category field: Caption='{0}'; ColumnName='{1}'; FieldType='{2}'", category_field.Caption, category_field.ColumnName, category_field.FieldType);
                        bool ignore = false;
                        // Defaults for each field: shown as a String with no length limit; only
                        // String category fields carry their real maximum length.
                        string field_type = STRING_FIELD_TYPE;
                        int max_length = 0;
                        bool is_custom_lookup = false;
                        // Counters, labels, tables and custom fields are skipped; any field type
                        // not named here keeps the String defaults.
                        switch (category_field.FieldType)
                        {
                            case CategoryFieldTypes.Custom: ignore = true; break;
                            case CategoryFieldTypes.Date: field_type = DATE_FIELD_TYPE; break;
                            case CategoryFieldTypes.Integer: field_type = INTEGER_FIELD_TYPE; break;
                            case CategoryFieldTypes.Label: ignore = true; break;
                            case CategoryFieldTypes.Boolean: field_type = BOOLEAN_FIELD_TYPE; break;
                            case CategoryFieldTypes.Currency: field_type = CURRENCY_FIELD_TYPE; break;
                            case CategoryFieldTypes.NumericCounter: ignore = true; break;
                            case CategoryFieldTypes.String: field_type = STRING_FIELD_TYPE; max_length = category_field.MaxLength; break;
                            case CategoryFieldTypes.Table: ignore = true; break;
                            case CategoryFieldTypes.TextCounter: ignore = true; break;
                            case CategoryFieldTypes.SingleKeyword: field_type = KEYWORD_FIELD_TYPE; is_custom_lookup = true; break;
                            case CategoryFieldTypes.MultipleKeyword: field_type = KEYWORD_MULTI_FIELD_TYPE; is_custom_lookup = true; break;
                        }
                        // A field without a column name cannot be matched by name later, so it is
                        // skipped whatever its type.
                        if  (string.IsNullOrEmpty(category_field.ColumnName))
                        {
                            ignore = true;
                        }
                        if (!ignore)
                        {
                            UploadTargetField field = default(UploadTargetField);
                            field.DefaultToStaticValue = false;
                            field.FieldName = category_field.ColumnName;
                            field.FieldTypes = FIELD_TYPES;
                            field.isCustomLookup = is_custom_lookup;
                            field.isSystemMandatory = false;
                            field.isUserCustom = true;
                            field.SelectedType = field_type;
                            field.StaticValueDefault = "";
                            field.SystemMaxLength = 0;
                            // The mandatory flag is copied from the category field, but only as
                            // the user default; the host does not treat it as system-mandatory.
                            field.UserMandatoryDefault = category_field.Mandatory;
                            field.UserMaxLengthDefault = max_length;
                            // A positive parent number marks a column inside a table field; the
                            // name becomes caption, a literal 1, then the column, e.g. table
                            // "Items" with column "Qty" gives "Items:1:Qty".
                            if (category_field.ParentTableFieldNumber > 0)
                            {
                                CategoryField parent_category_field = category.GetFieldByFieldNumber(category_field.ParentTableFieldNumber);
                                field.FieldName = string.Format("{0}:1:{1}", parent_category_field.Caption, category_field.ColumnName);
                            }
                            // Appending to a null array creates it, so custom_fields is only
                            // non-null when at least one field was kept.
                            ArrayUtil.Append(ref custom_fields, field);
                        }
                    }
                }
                else
                {
                    Connection.Logger.LogWarnNormal("Category is required to get custom fields");
                    Connection.Logger.LogUserErrorMessage("Category is required to get custom fields");
                    result = -1;
                }
            }
            catch (Exception ex)
            {
                Connection.Logger.LogException(ex);
                Connection.Logger.LogUserErrorMessage("Get custom fields error - {0}", ex.Message);
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// Returns the same shared array instance that every custom field also uses as its type
        /// list.
        /// </summary>
        public int GetUploadFieldTypes(ref string[] upload_field_types)
        {
            upload_field_types = FIELD_TYPES;
            return 1;
        }

        /// <summary>
        /// Compared without regard to case, so a custom field whose name equals a built-in one,
        /// such as "comment", is also left out of the category values.
        /// </summary>
        private bool IsBuiltinUploadField(UploadTargetField upload_field)
        {
            return _uploadFields.Any(builtin_field => string.Equals(builtin_field.FieldName, upload_field.FieldName, StringComparison.CurrentCultureIgnoreCase));
        }

        /// <summary>
        /// Returns true only when the server call succeeded; every failure is logged, shown to the
        /// user and turned into false rather than an exception.
        /// </summary>
        public bool UploadDocument(string document_path, string index_file_path, ref UploadTargetField[] upload_fields, ref UserConfigurableParameter[] upload_parameters, ref IStatusProvider upload_status)
        {
            bool success = false;
            try
            {
                // Grab values from upload fields
                string category = "";
                // Stays 0 when the category was given as a bare name without a number.
                int category_no = 0;
                // -1 means no parent; any parsed value of 0 or above selects the add-version path
                // below.
                int parent_doc = -1;
                string comment = "";
                int new_doc = 0;
                string csv_path = "";
                foreach (UploadTargetField field in upload_fields)
                {
                    // Empty values are skipped, so the defaults above remain for any built-in
                    // field left blank.
                    if (!string.IsNullOrEmpty(field.Value))
                    {
                        switch (field.FieldName)
                        {
                            case CATEGORY_FIELD_NAME:
                                if (ObjectReferenceUtil.IsReference(field.Value))
                                {
                                    // field value is in the form "Category-Name (42)"
                                    ObjectReferenceUtil.Split(field.Value, out category, out category_no);
                                }
                                else
                                {
                                    // field value is just the category name
                                    category = field.Value;
                                }
                                break;
                            case PARENT_DOCUMENT_FIELD_NAME:
                                parent_doc = field.Value.ConvertToInteger();
                                break;
                            case COMMENT_FIELD_NAME:
                                comment = field.Value;
                                break;
                            case LINE_ITEMS_INDEX_PATH_FIELD_NAME:
                                csv_path = field.Value;
                                break;
                        }
                    }
                }

                // Line item field values
                CsvReader csv_reader = null;
                // The CSV reader stays null when no line-items path is given, and is passed on as
                // null in that case.
                if (!string.IsNullOrEmpty(csv_path))
                {
                    // The document's own folder is passed as the base for resolving the line-items
                    // path.
                    csv_path = PriraTor.PluginUtils.Common.FileSystemUtil.GetFullPath(csv_path, Path.GetDirectoryName(document_path));
                    Connection.Logger.LogInfoNormal("Line items file path = '{0}'", csv_path);
                    csv_reader = CsvReader.Open(csv_path, true, true, true, Connection.Logger);
                }

                // Get category field values from the upload_fields array
                // NB: skip any category fields that are "built in" to the plugin and which do not map to category fields
                List<CategoryFieldValue> category_field_values = CategoryUploadFieldReader.ReadValues(upload_fields.Where(field => !IsBuiltinUploadField(field) && !string.IsNullOrEmpty(field.Value)), CreateCategoryFieldValue, csv_reader);

                // Upload the document
                if (parent_doc > -1)
                {
                    // Add version
                    try
                    {
                        // A new version is attached to the parent document, with the comment
                        // passed along.
                        Connection.Server.AddVersion(document_path, parent_doc, comment, out new_doc);
                        success = true;
                    }
                    catch (Exception ex)
                    {
                        Connection.Logger.LogException(ex);
                        Connection.Logger.LogUserErrorMessage("Add version error - {0}", ex.Message);
                        success = false;
                    }
                }
                else
                {
                    // Create document
                    try
                    {
                        // A category is needed only for new documents; the versioning path above
                        // does not check it.
                        if (!string.IsNullOrEmpty(category))
                        {
                            bool create_version = false;
                            Connection.Server.CreateDocument(document_path, category, category_no, comment, category_field_values, false, out new_doc, out create_version);
                            success = true;
                        }
                        else
                        {
                            Connection.Logger.LogWarnNormal("Category is required to create new document");
                            Connection.Logger.LogUserErrorMessage("Category is required to create new document");
                            success = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        Connection.Logger.LogException(ex);
                        Connection.Logger.LogUserErrorMessage("Create document error - {0}", ex.Message);
                        success = false;
                    }
                }
                // LastDocumentId is only overwritten on success, so a failed upload leaves the
                // previous value in place.
                if (success)
                {
                    Connection.Logger.LogInfoDetail("Document ID = {0}", new_doc);
                    _connection.LastDocumentId = new_doc;
                }
            }
            catch (Exception e)
            {
                // This outer handler catches failures that occur before the server call, such as
                // opening the CSV or converting field values.
                Connection.Logger.LogException(e);
                Connection.Logger.LogUserErrorMessage(e.Message);
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Passed as a callback to CategoryUploadFieldReader; it maps the host's type name to a
        /// category field type and converts the text value to match.
        /// </summary>
        private static CategoryFieldValue CreateCategoryFieldValue(string table_caption, int row_number, string column_name, string field_value, string field_type)
        {
            CategoryFieldValue value = new CategoryFieldValue();
            value.TableCaption = table_caption;
            value.RowNumber = row_number;
            value.ColumnName = column_name;
            switch (field_type)
            {
                case BOOLEAN_FIELD_TYPE:
                    value.FieldType = CategoryFieldTypes.Boolean;
                    // Boolean is the only typed case that converts even an empty string; the other
                    // typed cases leave FieldValue unset when the text is empty.
                    value.FieldValue = field_value.ConvertToBoolean(); // true or false
                    break;
                case CURRENCY_FIELD_TYPE:
                    value.FieldType = CategoryFieldTypes.Currency;
                    if (!string.IsNullOrEmpty(field_value))
                    {
                        value.FieldValue = field_value.ConvertToCurrency(); // "1.2345"
                    }
                    break;
                case DATE_FIELD_TYPE:
                    value.FieldType = CategoryFieldTypes.Date;
                    if (!string.IsNullOrEmpty(field_value))
                    {
                        value.FieldValue = field_value.ConvertToDate(); // "8/7/2007 3:02:13.243 pm"
                    }
                    break;
                case INTEGER_FIELD_TYPE:
                    value.FieldType = CategoryFieldTypes.Integer;
                    if (!string.IsNullOrEmpty(field_value))
                    {
                        value.FieldValue = field_value.ConvertToInteger(); // "1234"
                    }
                    break;
                case KEYWORD_FIELD_TYPE:
                    value.FieldType = CategoryFieldTypes.SingleKeyword;
                    // A value of digits only is taken as a keyword number, e.g. "42" gives
                    // KeywordValue(42, null, false).
                    if (Regex.IsMatch(field_value, @"^\d+$"))
                    {
                        // e.g. "42"
                        Connection.Logger.LogInfoDetail("Converting keyword value '{0}' to integer", field_value);
                        int keyword_value = field_value.ConvertToInteger();
                        value.FieldValue = new KeywordValue(keyword_value, null, false);
                    }
                    else if (Regex.IsMatch(field_value, @"^FindOrCreate:", RegexOptions.IgnoreCase))
                    {
                        // e.g. "FindOrCreate:Name of new keyword"
                        string keyword_name = field_value.Split(new char[] {':'}, 2).ElementAtOrDefault(1);
                        // The split happens at the first colon only, so "FindOrCreate:Red:Dark"
                        // gives the name "Red:Dark", and "FindOrCreate:" gives an empty name; the
                        // true flag marks the find-or-create request.
                        value.FieldValue = new KeywordValue(0, keyword_name, true);
                    }
                    else
                    {
                        // Any other text is passed as a keyword name with number 0.
                        value.FieldValue = new KeywordValue(0, field_value, false); 
                    }
                    break;
                case KEYWORD_MULTI_FIELD_TYPE:
                    value.FieldType = CategoryFieldTypes.MultipleKeyword;
                    // Spaces are trimmed only around each separator, e.g. "Red || 42 ||
                    // FindOrCreate:Teal" gives "Red", "42" and "FindOrCreate:Teal"; spaces at the
                    // very start or end of the whole value are kept.
                    string[] keyword_values = Regex.Split(field_value, @" *\|\| *"); // split "xxxxx || yyyyyy || zzzzzz"
                    // Each part follows the same three rules as a single keyword: digits become a
                    // number, a FindOrCreate prefix marks a keyword to be created, and anything
                    // else is a name.
                    value.FieldValue = keyword_values.Select(keyword_value =>
                    {
                        if (Regex.IsMatch(keyword_value, @"^\d+$"))
                        {
                            // e.g. "42"
                            Connection.Logger.LogInfoDetail("Converting keyword value '{0}' to integer", keyword_value);
                            int keyword_id = keyword_value.ConvertToInteger();
                            return new KeywordValue(keyword_id, null, false);
                        }
                        if (Regex.IsMatch(keyword_value, @"^FindOrCreate:", RegexOptions.IgnoreCase))
                        {
                            // e.g. "FindOrCreate:Name of new keyword"
                            string keyword_name = keyword_value.Split(new char[] {':'}, 2).ElementAtOrDefault(1);
                            return new KeywordValue(0, keyword_name, true);
                        }
                        return new KeywordValue(0, keyword_value, false);
                    }).ToArray();
                    break;
                case STRING_FIELD_TYPE:
                // Any type name not matched above, including unknown ones, is stored as the raw
                // string.
                default:
                    value.FieldType = CategoryFieldTypes.String;
                    value.FieldValue = field_value;
                    break;
            }
            return value;
        }

        public UserConfigurableParameter[] UploadParameters
        {
            get { return _uploadParams; }
        }

        /// <summary>
        /// A reference string is resolved by its number alone, ignoring the name part; a bare name
        /// is looked up by name.
        /// </summary>
        private Category GetCategoryByReferenceOrName(string input_text)
        {
            if (ObjectReferenceUtil.IsReference(input_text))
            {
                // In the form "Category-Name (42)"
                string category_name;
                int category_no;
                ObjectReferenceUtil.Split(input_text, out category_name, out category_no);
                return Connection.Server.GetCategory(category_no);
            }
            else
            {
                // In the form "Category-Name"
                return Connection.Server.GetCategory(input_text);
            }
        }


    }
}
