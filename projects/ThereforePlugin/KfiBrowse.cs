/*
 * Lets the user browse a field by picking a category, a document or a keyword through the shared
 * Connection's server, and hands the pick back through values_out. The constructor builds the five
 * configurable parameters once, and the other methods read their stored values back from
 * field_parameters by ID. EditCustomParameter fills the Category, Case Definition No and Category
 * Field values with pickers, and BrowseField uses them in keyword mode. Both methods return 1 when
 * something is chosen, 0 when nothing is, -1 after an error and 2 when the connection is not open.
 * FieldUsesOwnDialog tells the host which keyword mode returns a plain list instead of showing a
 * dialog.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PriraTor.Interfaces;
using PriraTor.PluginUtils.Common;
using PriraTor.PluginUtils.Forms;
using ThereforePlugin.Therefore;

namespace ThereforePlugin
{
    internal class KfiBrowse : IKFI
    {
        /// <summary>
        /// Each *_PARAM_ID is the key that PluginHelper.GetParameterValue matches against
        /// field_parameters, so values stored under an ID are found only while the ID stays the
        /// same.
        /// </summary>
        private const string BROWSE_MODE_PARAM_ID = "BrowseMode";
        private const string BROWSE_MODE_DESCRIPTION = "Select the browse mode to use when F3 is pressed on this field";

        private const string CATEGORY_PARAM_ID = "Category";
        private const string CATEGORY_DESCRIPTION = "Select the category of the field to retrieve keywords from";

        /// <summary>
        /// This ID is matched literally, both in lookups and as a switch case label in
        /// EditCustomParameter, so it must stay exactly as written.
        /// </summary>
        private const string CASE_DEFINITION_NO_PARAM_ID = "CaseDefintionNo";
        private const string CASE_DEFINITION_NO_DESCRIPTION =
            "Select the case definition of the field to retrieve keywords from";

        private const string CATEGORY_FIELD_PARAM_ID = "CategoryField";
        private const string CATEGORY_FIELD_DESCRIPTION =
            "Select the category field (column name) to retrieve keywords from";

        private const string DISPLAY_AS_LIST_PARAM_ID = "DisplayAsList";
        private const string DISPLAY_AS_LIST_DESCRIPTION = "Check this option to display keywords in a drop down list, " +
                                                           "or leave unchecked to display in search form (default)";

        /// <summary>
        /// These strings are the Browse Mode list entries and also the case labels in BrowseField,
        /// so a stored mode that matches none of them leaves BrowseField returning 0.
        /// </summary>
        private const string SELECT_CATEGORY = "Select Category";
        private const string SELECT_DOCUMENT = "Select Document";
        private const string SELECT_KEYWORD = "Select Keyword";

        /// <summary>
        /// The Display As List option is a list box with these two entries, and only an exact
        /// CHECKBOX_CHECKED value counts as checked, so an empty or missing value behaves as
        /// unchecked.
        /// </summary>
        private const string CHECKBOX_CHECKED = "CheckBox:Checked";
        private const string CHECKBOX_UNCHECKED = "CheckBox:Unchecked";

        private readonly Connection _connection;
        /// <summary>
        /// Starts as null and is built in the constructor by appending, so parameters appear in
        /// append order.
        /// </summary>
        private readonly UserConfigurableParameter[] _browseParams;
        /// <summary>
        /// These are instance readonly fields because the constructor passes them by ref to
        /// CreateLookupParameter, which C# allows for readonly fields only inside a constructor.
        /// </summary>
        private readonly string[] BROWSE_MODES = {SELECT_CATEGORY, SELECT_DOCUMENT, SELECT_KEYWORD};
        private readonly string[] CHECKBOX_OPTIONS = {CHECKBOX_CHECKED, CHECKBOX_UNCHECKED};

        public KfiBrowse(Connection connection)
        {
            _connection = connection;

            var helper = new Helper();
            // Browse Mode defaults to Select Category.
            ArrayUtil.Append(ref _browseParams, helper.CreateLookupParameter(BROWSE_MODE_PARAM_ID, "Browse Mode",
                ParameterType.ptSingleListBox, SELECT_CATEGORY, BROWSE_MODE_DESCRIPTION, ref BROWSE_MODES));
            // The Category ID doubles as its display label, and EditCustomParameter handles this
            // ID with a category picker.
            ArrayUtil.Append(ref _browseParams, helper.CreateParameter(CATEGORY_PARAM_ID, CATEGORY_PARAM_ID,
                ParameterType.ptSingleLineText, "", CATEGORY_DESCRIPTION));
            ArrayUtil.Append(ref _browseParams, helper.CreateParameter(CASE_DEFINITION_NO_PARAM_ID, "Case Definition No",
                ParameterType.ptSingleLineText, "", CASE_DEFINITION_NO_DESCRIPTION));
            ArrayUtil.Append(ref _browseParams, helper.CreateParameter(CATEGORY_FIELD_PARAM_ID, "Category Field",
                ParameterType.ptSingleLineText, "", CATEGORY_FIELD_DESCRIPTION));
            // Defaults to unchecked, so keywords open in the search form unless the option is
            // checked.
            ArrayUtil.Append(ref _browseParams, helper.CreateLookupParameter(DISPLAY_AS_LIST_PARAM_ID, "Display As List",
                ParameterType.ptSingleListBox, CHECKBOX_UNCHECKED, DISPLAY_AS_LIST_DESCRIPTION, ref CHECKBOX_OPTIONS));
        }

        /// <summary>
        /// Runs the picker for the stored browse mode and writes the chosen value to values_out;
        /// hidden_values_out is never written.
        /// </summary>
        public int BrowseField(ref UserConfigurableParameter[] field_parameters, ref string[] values_out,
            ref string[] hidden_values_out)
        {
            // Stays 0 when a picker is cancelled or the stored mode matches no case.
            int frc = 0;

            try
            {
                if (_connection.IsConnected)
                {
                    string browseMode = PluginHelper.GetParameterValue(field_parameters, BROWSE_MODE_PARAM_ID);
                    Connection.Logger.LogInfoNormal("Browse Mode = {0}", browseMode);
                    switch (browseMode)
                    {
                        case SELECT_CATEGORY:
                            string categoryName;
                            int categoryNo;
                            // Only a true result writes values_out, so a cancelled pick leaves the
                            // field's current value in place.
                            if (Connection.Server.SelectCategory(out categoryName, out categoryNo))
                            {
                                Connection.Logger.LogInfoNormal("User selected category '{0}'", categoryName);
                                // Stored as an object reference that combines name and number, a
                                // form GetCategory accepts later.
                                values_out = new[] {ObjectReferenceUtil.Create(categoryName, categoryNo)};
                                frc = 1;
                            }
                            break;

                        case SELECT_DOCUMENT:
                            int documentNo = 0;
                            int streamNo = -1;
                            if (Connection.Server.SelectDocument(out documentNo, out streamNo))
                            {
                                Connection.Logger.LogInfoNormal("User selected document '{0}' (Stream no. '{1}')",
                                    documentNo, streamNo);
                                // Only the document number is returned; the stream number is only
                                // logged.
                                values_out = new[] {documentNo.ToString()};
                                frc = 1;
                            }
                            break;

                        case SELECT_KEYWORD:
                            bool displayAsList =
                                PluginHelper.GetParameterValue(field_parameters, DISPLAY_AS_LIST_PARAM_ID) == CHECKBOX_CHECKED;

                            string categoryValue = PluginHelper.GetParameterValue(field_parameters, CATEGORY_PARAM_ID);
                            string caseDefValue = PluginHelper.GetParameterValue(field_parameters, CASE_DEFINITION_NO_PARAM_ID);

                            // Category takes precedence, so Case Definition No is ignored whenever
                            // Category is set. If neither branch yields a category without logging
                            // an error, frc stays 0.
                            ICategory category = null;
                            if (!string.IsNullOrEmpty(categoryValue))
                            {
                                category = GetCategory(categoryValue);
                            }
                            else if (!string.IsNullOrEmpty(caseDefValue))
                            {
                                int caseDefNo;
                                if (int.TryParse(caseDefValue, out caseDefNo))
                                {
                                    // A case definition is used as an ICategory, so its fields and
                                    // keywords are read the same way as a category's.
                                    category = Connection.Server.GetCaseDefinition(caseDefNo);
                                }
                                else
                                {
                                    Connection.Logger.LogWarnNormal(
                                        "Case Definition No is invalid, value must be a number");
                                    Connection.Logger.LogUserErrorMessage(
                                        "Case Definition No is invalid, value must be a number");
                                    frc = -1;
                                }
                            }
                            else
                            {
                                Connection.Logger.LogWarnNormal("Category or Case Definition No is required");
                                Connection.Logger.LogUserErrorMessage("Category or Case Definition No is required");
                                frc = -1;
                            }

                            if (category != null)
                            {
                                string categoryField = PluginHelper.GetParameterValue(field_parameters, CATEGORY_FIELD_PARAM_ID);
                                if (!string.IsNullOrEmpty(categoryField))
                                {
                                    // Any exception from the field or keyword lookup reaches the
                                    // catch below and returns -1.
                                    string[] keywords =
                                        category.GetFieldByColumnName(categoryField).GetKeywords().Select(i => i.Name)
                                            .ToArray();

                                    // The whole keyword array is returned for the host's
                                    // drop-down; FieldUsesOwnDialog returns 0 for this same
                                    // combination.
                                    if (displayAsList)
                                    {
                                        Connection.Logger.LogInfoNormal("Displaying keywords as list");
                                        values_out = keywords;
                                        frc = 1;
                                    }
                                    else
                                    {
                                        using (var form =
                                            new ChooseFromList_Form(Connection.Settings, Connection.Logger))
                                        {
                                            form.AllowMultipleSelections = false;
                                            form.Title = "Select a keyword";
                                            form.FieldName = "Select a keyword";
                                            form.Items = keywords;
                                            // The current value is preselected only when it is one
                                            // of the keywords.
                                            if (ArrayUtil.Length(values_out) > 0 &&
                                                ArrayUtil.Contains(keywords, values_out[0]))
                                            {
                                                form.SelectedItem = values_out[0];
                                            }
                                            if (form.ShowDialog() == DialogResult.OK)
                                            {
                                                // A non-empty array is reused and only its first
                                                // element is replaced, so {"A","B"} becomes
                                                // {"K","B"} when K is picked. Otherwise a new
                                                // one-element array is created.
                                                if (ArrayUtil.Length(values_out) > 0)
                                                {
                                                    // SelectedIndex maps straight into keywords because
                                                    // Items was set to the same array.
                                                    values_out[0] = keywords[form.SelectedIndex];
                                                }
                                                else
                                                {
                                                    values_out = new[] {keywords[form.SelectedIndex]};
                                                }
                                                frc = 1;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    Connection.Logger.LogWarnNormal("Category field name is required");
                                    Connection.Logger.LogUserErrorMessage("Category field name is required");
                                    // A category was found but no field name was given, so the
                                    // browse fails.
                                    frc = -1;
                                }
                            }
                            break;
                    }
                }
                else
                {
                    Connection.Logger.LogInfoNormal("Requesting connection");
                    // Nothing else is attempted while disconnected; 2 is the only signal given.
                    frc = 2;
                }
            }
            catch (Exception ex)
            {
                Connection.Logger.LogException(ex);
                Connection.Logger.LogUserErrorMessage("Browse field error - {0}", ex.Message);
                // Every exception is logged, shown to the user and returns -1.
                frc = -1;
            }

            return frc;
        }

        /// <summary>
        /// Fills one parameter's value through a picker. An unhandled parameter_id returns 0 and
        /// leaves value_out unchanged.
        /// </summary>
        public int EditCustomParameter(string parameter_id,
            ref UserConfigurableParameter[] field_parameters,
            ref string value_out)
        {
            int frc = 0;

            try
            {
                if (_connection.IsConnected)
                {
                    Connection.Logger.LogInfoNormal("Browsing parameter '{0}'", parameter_id);
                    switch (parameter_id)
                    {
                        case CATEGORY_PARAM_ID:
                            string categoryName;
                            int categoryNo;
                            if (Connection.Server.SelectCategory(out categoryName, out categoryNo))
                            {
                                // Uses the same reference format as BrowseField's category mode,
                                // so GetCategory can resolve it.
                                value_out = ObjectReferenceUtil.Create(categoryName, categoryNo);
                                frc = 1;
                            }
                            break;

                        case CASE_DEFINITION_NO_PARAM_ID:
                            int caseDefNo;
                            if (Connection.Server.SelectCaseDefinition(out caseDefNo))
                            {
                                // Stored as decimal text, which the int.TryParse calls read back.
                                value_out = caseDefNo.ToString();
                                frc = 1;
                            }
                            break;

                        case CATEGORY_FIELD_PARAM_ID:
                            // Uses the same precedence as BrowseField: Category wins over Case
                            // Definition No.
                            string categoryValue = PluginHelper.GetParameterValue(field_parameters, CATEGORY_PARAM_ID);
                            string caseDefValue = PluginHelper.GetParameterValue(field_parameters, CASE_DEFINITION_NO_PARAM_ID);

                            ICategory category = null;
                            if (!string.IsNullOrEmpty(categoryValue))
                            {
                                category = GetCategory(categoryValue);
                            }
                            else if (!string.IsNullOrEmpty(caseDefValue))
                            {
                                int caseDef;
                                if (int.TryParse(caseDefValue, out caseDef))
                                {
                                    category = Connection.Server.GetCaseDefinition(caseDef);
                                }
                                else
                                {
                                    Connection.Logger.LogWarnNormal(
                                        "Case Definition No is invalid, value must be a number");
                                    Connection.Logger.LogUserErrorMessage(
                                        "Case Definition No is invalid, value must be a number");
                                    frc = -1;
                                }
                            }
                            else
                            {
                                Connection.Logger.LogWarnNormal("Category or Case Definition No is required");
                                Connection.Logger.LogUserErrorMessage("Category or Case Definition No is required");
                                frc = -1;
                            }

                            if (category != null)
                            {
                                var fields = category.GetFields();
                                // Fields without a column name are dropped because the stored
                                // value is the column name that BrowseField passes to
                                // GetFieldByColumnName. For example, fields A (column "X") and B
                                // (column "") leave only A.
                                fields = fields.Where(field => !string.IsNullOrEmpty(field.ColumnName)).ToList();

                                using (var form = new ChooseFromList_Form(Connection.Settings, Connection.Logger))
                                {
                                    // Both arrays come from the same filtered list, so index i
                                    // names the same field in each: captions are shown and column
                                    // names are returned.
                                    string[] fieldCaptions =
                                        fields.ConvertAll(field => field.Caption).ToArray();
                                    string[] fieldNames =
                                        fields.ConvertAll(field => field.ColumnName).ToArray();
                                    form.AllowMultipleSelections = false;
                                    form.FieldDescription = "Category field";
                                    form.Items = fieldCaptions;
                                    // Preselects the caption of the field whose column name equals
                                    // the current value; with value_out "X" and fieldNames
                                    // ["W","X"], the index is 1 and fieldCaptions[1] is selected.
                                    if (ArrayUtil.Contains(fieldNames, value_out))
                                    {
                                        int selectedIndex = ArrayUtil.IndexOf(fieldNames, value_out);
                                        form.SelectedItem = fieldCaptions[selectedIndex];
                                    }

                                    if (form.ShowDialog() == DialogResult.OK)
                                    {
                                        // SelectedIndex indexes fieldNames because Items holds
                                        // fieldCaptions in the same order.
                                        value_out = fieldNames[form.SelectedIndex];
                                        frc = 1;
                                    }
                                }
                            }
                            break;
                    }
                }
                else
                {
                    Connection.Logger.LogInfoNormal("Requesting connection");
                    frc = 2;
                }
            }
            catch (Exception ex)
            {
                Connection.Logger.LogException(ex);
                Connection.Logger.LogUserErrorMessage("Edit parameter error - {0}", ex.Message);
                frc = -1;
            }

            return frc;
        }

        /// <summary>
        /// Returns the array the constructor built, the same instance on every call.
        /// </summary>
        public UserConfigurableParameter[] FieldBrowseParameters
        {
            get { return _browseParams; }
        }

        public int FieldReturnsHiddenData(ref UserConfigurableParameter[] field_parameters)
        {
            // Always 0 because no method here writes hidden values.
            return 0;
        }

        /// <summary>
        /// Returns 0 only for keyword mode with Display As List checked, where BrowseField returns
        /// the keyword list without opening a dialog; every other case returns 1.
        /// </summary>
        public int FieldUsesOwnDialog(ref UserConfigurableParameter[] field_parameters)
        {
            string browseMode = PluginHelper.GetParameterValue(field_parameters, BROWSE_MODE_PARAM_ID);
            bool displayAsList = PluginHelper.GetParameterValue(field_parameters, DISPLAY_AS_LIST_PARAM_ID) == CHECKBOX_CHECKED;
            if (browseMode == SELECT_KEYWORD && displayAsList)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// The category a stored Category value names: a reference or a plain name.
        /// </summary>
        private static ICategory GetCategory(string category_value)
        {
            if (ObjectReferenceUtil.IsReference(category_value))
            {
                string name;
                int number;
                // The number from Split is discarded, so the category is looked up by name alone.
                ObjectReferenceUtil.Split(category_value, out name, out number);
                return Connection.Server.GetCategory(name);
            }
            return Connection.Server.GetCategory(category_value);
        }
    }
}
