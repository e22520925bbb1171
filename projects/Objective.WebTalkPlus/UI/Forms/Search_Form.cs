/*
 * Runs an Objective advanced search as a modal dialog and hands the chosen results back to the
 * caller. ShowDialog copies the settings into fields and gives SetupForm to the window manager as
 * its pre-show callback; the Load handler fills the object type, field and operator boxes and then
 * applies the default criteria. Search turns one or two criteria lines into a conjunction, pages
 * the hits into grid rows and keeps each result object in the row's Tag. Select collects those
 * Tags into _selectedObjects and closes with OK, while View downloads a document to a temp file
 * and opens it. The flags _isLoading and _applyingDefaultCriteria stop selection-change handlers
 * from reloading lists while the form fills its own boxes.
 */
using PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms.Settings;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.Connectors.Shared.Core.IO;
using PriraTor.ObjectiveEcmApi;
using PriraTor.ObjectiveEcmApi.Extensions;
using PriraTor.ObjectiveEcmApi.Models;
using PriraTor.ObjectiveEcmApi.Models.Requests;
using PriraTor.ObjectiveEcmApi.Models.Responses;
using PriraTor.ObjectiveEcmApi.Params;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms;

/// <summary>
/// The layout is built in code by InitializeComponent at the end of the class, which also wires
/// every event handler used below.
/// </summary>
internal class Search_Form : Form
{
    private readonly ILogger _logger;
    private readonly IWindowManager _windowManager;
    private readonly EcmHttpClient _objectiveClient;

    private string? _defaultObjectType;
    /// <summary>
    /// Copied from settings only when the list is non-empty, and then read by
    /// FillObjectTypesComboBox to filter the server's types by name.
    /// </summary>
    private string[]? _customObjectTypes;
    private bool _usingCustomObjectTypes;
    /// <summary>
    /// True only while SetupForm runs, and reset in its finally block even when setup fails.
    /// </summary>
    private bool _isLoading;
    /// <summary>
    /// Filled by SelectCurrentGridItem. ShowDialog hands it back only when the dialog ends with OK.
    /// </summary>
    private IReadOnlyList<ResponseRef>? _selectedObjects;
    /// <summary>
    /// These three defaults apply to the first criteria line only. ApplyDefaultSearchCriteria
    /// matches the field by Id and the operator by Label, and writes the value as it is.
    /// </summary>
    private string? _defaultSearchFieldId;
    private string? _defaultSearchOperator;
    private string? _defaultSearchValue;
    /// <summary>
    /// Copied into Results_DataGridView.MultiSelect each time SetupResultsGrid rebuilds the grid.
    /// </summary>
    private bool _multiSelect;
    private bool _applyingDefaultCriteria;

    /// <summary>
    /// Used as the Name of a bare ResponseObjectType placed between the common and the other types.
    /// SkipComboBoxSeparatorItem recognises it by its leading "--".
    /// </summary>
    private const string COMMON_TYPES_SEPARATOR = "-----Common Types---------";
    /// <summary>
    /// Kept as a string because it is written straight into MaximumResults_TextBox. Search converts
    /// it back with Convert.ToInt32.
    /// </summary>
    private const string DEFAULT_MAXIMUM_RESULTS = "200";
    /// <summary>
    /// Column keys: SetupResultsGrid creates the columns under these names and Search fills cells
    /// by them, so both must use the same constants.
    /// </summary>
    private const string COLUMN_NAME = "Name_Column";
    private const string COLUMN_PARENT = "Parent_Column";
    private const string COLUMN_ID = "ID_Column";
    private const string COLUMN_PARENT_ID = "ParentID_Column";

    private IContainer? components;
    private TableLayoutPanel Main_TableLayoutPanel;
    private GroupBox SearchCriteria_GroupBox;
    private TableLayoutPanel Criteria_TableLayoutPanel;
    private Label Find_Label;
    private ComboBox ObjectTypes_ComboBox;
    private ComboBox LineComparison_ComboBox;
    private ComboBox Fields_ComboBox;
    private ComboBox FieldComparison_ComboBox;
    private ComboBox FieldComparison2_ComboBox;
    private ComboBox Fields2_ComboBox;
    private ComboBox LineComparison2_ComboBox;
    private TextBox MaximumResults_TextBox;
    private CheckBox EnableLine2_CheckBox;
    private GroupBox Results_GroupBox;
    private FlowLayoutPanel Buttons_FlowLayoutPanel;
    private Button Close_Button;
    private Button Select_Button;
    private Button View_Button;
    private Button Refresh_Button;
    private FlowLayoutPanel CriteriaButtons_FlowLayoutPanel;
    private Button ResetCriteria_Button;
    private Button Search_Button;
    private Label label1;
    private TextBox FieldValue_TextBox;
    private TextBox FieldValue2_TextBox;
    private DataGridView Results_DataGridView;
    private ContextMenuStrip ResultsGrid_ContextMenuStrip;
    private ToolStripMenuItem ViewDocument_MenuItem;
    private ToolStripMenuItem SelectItem_MenuItem;

    /// <summary>
    /// The two words offered for joining conditions. Search passes the chosen text of
    /// LineComparison2_ComboBox straight through as the conjunction.
    /// </summary>
    private readonly string[] LINE_COMPARISON_OPTIONS = new string[] { "and", "or" };

    /// <summary>
    /// The client is used for every server call the form makes: type, field and operator lists, the
    /// search itself and document downloads.
    /// </summary>
    public Search_Form(ILogger logger, IWindowManager window_manager, EcmHttpClient objective_client)
    {
        _logger = logger;
        _windowManager = window_manager;
        _objectiveClient = objective_client;

        InitializeComponent();
    }

    /// <summary>
    /// The settings are copied into fields before the window is shown, because SetupForm, the Load
    /// handler and ApplyDefaultSearchCriteria read the fields and not the settings object.
    /// </summary>
    public (DialogResult Result, IReadOnlyList<ResponseRef>? Selected_Objects) ShowDialog(SearchFormSettings settings, nint owner_handle)
    {
        try
        {
            _defaultObjectType = settings.DefaultObjectType;
            _defaultSearchFieldId = settings.DefaultSearchField;
            _defaultSearchOperator = settings.DefaultSearchOperator;
            _defaultSearchValue = settings.DefaultSearchValue;
            _multiSelect = settings.AllowMultiSelect;
            // This is cleared on each call so that a reused form never returns the previous
            // selection.
            _selectedObjects = null;

            _logger.LogInformation("Loading Objective Search Form");

            // An empty list is treated like null, so all searchable types are shown.
            if (settings.SearchableObjectTypes is not null &&
                settings.SearchableObjectTypes.Any())
            {
                _customObjectTypes = settings.SearchableObjectTypes;
                _usingCustomObjectTypes = true;
            }

            // SetupForm is passed as the pre-show callback and always returns true, even when its
            // body fails and logs.
            var result = _windowManager.ShowDialog(this, settings.FormPosition, owner_handle, WindowStartupLocation.CenterOwner, pre_show_event: SetupForm);

            // The selection is returned only for OK; every other result returns null.
            return result == DialogResult.OK
                ? (result, _selectedObjects)
                : (result, null);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, ex.ToString());
            // Any failure while showing the dialog is reported to the caller as Abort with no
            // selection.
            return (DialogResult.Abort, null);
        }
    }

    /// <summary>
    /// Resets the criteria boxes and the results grid but leaves the type, field and operator lists
    /// as they are. This is why Refresh keeps the current choices of type, field and operator.
    /// </summary>
    private bool SetupForm()
    {
        _isLoading = true;

        try
        {
            Text = "PriraTor - Objective Search";

            // Each call puts the maximum back to 200 and empties both value boxes.
            MaximumResults_TextBox.Text = DEFAULT_MAXIMUM_RESULTS;
            FieldValue_TextBox.Text = "";
            FieldValue2_TextBox.Text = "";
            // If the box was checked, unchecking it raises CheckedChanged, and that disables the
            // second line's controls again.
            EnableLine2_CheckBox.Checked = false;

            Search_Button.Enabled = true;
            View_Button.Enabled = false;

            SetupResultsGrid();

            // UpdateButtons runs after the grid has been emptied, so Select and View end up
            // disabled.
            UpdateButtons();
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, ex.ToString());
        }
        finally
        {
            _isLoading = false;
        }

        return true;
    }

    /// <summary>
    /// The order matters: the combo boxes must hold their lists before ApplyDefaultSearchCriteria
    /// can find the default field and operator in them. Being async void, this handler must catch
    /// everything itself.
    /// </summary>
    private async void Search_Form_Load(object sender, EventArgs e)
    {
        try
        {
            await FillComboBoxes();
            await ApplyDefaultSearchCriteria();
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, ex.ToString());
        }
    }

    /// <summary>
    /// Fills the first search line from the settings: the field is matched by Id and the operator
    /// by exact Label, and each is skipped when it has no match. The value is always written.
    /// </summary>
    private async Task ApplyDefaultSearchCriteria()
    {
        // While this is true, Fields_ComboBox_SelectedIndexChanged returns at once. The operator
        // list loaded here and the default operator picked from it are therefore not reloaded and
        // reset to the first entry by the handler.
        _applyingDefaultCriteria = true;

        try
        {
            // Apply search field and operator
            if (!string.IsNullOrEmpty(_defaultSearchFieldId))
            {
                // This is the list PopulateFieldNames bound. If the box was never bound, the cast
                // gives null and the field step is skipped.
                var fields = Fields_ComboBox.DataSource as List<ResponseFieldDefinition>;
                
                if (fields != null)
                {
                    // Exact, case-sensitive comparison of the definition Id.
                    var field = fields.FirstOrDefault(f => f.Id == _defaultSearchFieldId);
                    if (field != null)
                    {
                        Fields_ComboBox.SelectedItem = field;
                        // The operators are awaited here so that the lookup below searches the
                        // list for this field.
                        await PopulateSearchOperators(field, FieldComparison_ComboBox);
                    }
                }
            }

            // This step runs even when no default field was found, and it then searches the
            // operators already loaded for the current field.
            if (!string.IsNullOrEmpty(_defaultSearchOperator))
            {
                var operators = FieldComparison_ComboBox.DataSource as List<ObjectiveEcmApi.Models.Operator>;

                if (operators != null)
                {
                    // The Label must match exactly, including case; "Equals" does not match
                    // "equals".
                    var op_item = operators.FirstOrDefault(o => o.Label == _defaultSearchOperator);
                    if (op_item != null)
                        FieldComparison_ComboBox.SelectedItem = op_item;
                }
            }

            // Apply default search value last
            FieldValue_TextBox.Text = _defaultSearchValue;
        }
        finally
        {
            _applyingDefaultCriteria = false;
        }
    }

    /// <summary>
    /// Called from SetupForm, ResetCriteria_Button_Click and at the start of every Search, so old
    /// rows never mix with new results.
    /// </summary>
    private void SetupResultsGrid()
    {
        Results_DataGridView.ReadOnly = true;
        // Rows are cleared before columns, and the columns are rebuilt. Each search therefore
        // starts from an empty grid laid out the same way.
        Results_DataGridView.Rows.Clear();
        Results_DataGridView.Columns.Clear();
        // Without the blank new-row line, every row in the grid is one added by Search and carries
        // a result in its Tag.
        Results_DataGridView.AllowUserToAddRows = false;
        // With full-row selection, clicking a cell selects its row, so SelectedRows reflects the
        // click for UpdateButtons and SelectCurrentGridItem.
        Results_DataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        // Whether several rows can be returned comes from settings.AllowMultiSelect.
        Results_DataGridView.MultiSelect = _multiSelect;

        // Name takes up the spare width; the other three columns size to their content.
        Results_DataGridView.Columns.Add(COLUMN_NAME, "Name");
        Results_DataGridView.Columns[COLUMN_NAME].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

        Results_DataGridView.Columns.Add(COLUMN_PARENT, "Parent");
        Results_DataGridView.Columns[COLUMN_PARENT].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

        Results_DataGridView.Columns.Add(COLUMN_ID, "ID");
        Results_DataGridView.Columns[COLUMN_ID].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

        Results_DataGridView.Columns.Add(COLUMN_PARENT_ID, "Parent ID");
        Results_DataGridView.Columns[COLUMN_PARENT_ID].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
    }

    /// <summary>
    /// The field lists depend on the selected object type, so the type box is filled first. If it
    /// ends with no selection, selected_type is null, and PopulateFieldNames logs the failure and
    /// leaves its box unfilled.
    /// </summary>
    private async Task FillComboBoxes()
    {
        try
        {
            await FillObjectTypesComboBox();

            var selected_type = ObjectTypes_ComboBox.SelectedItem as ResponseObjectType;

            // Both lines get the same field list for the selected type.
            await PopulateFieldNames(selected_type, Fields_ComboBox, "name");
            await PopulateFieldNames(selected_type, Fields2_ComboBox, "name");

            // Both join boxes are filled last and start on "and".
            FillLineComparisonComboBoxes();
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, ex.ToString());
        }
    }

    /// <summary>
    /// Only the second line is toggled; the first line's controls stay enabled.
    /// </summary>
    private void EnableDisableSearchLine2Controls()
    {
        bool controls_enabled = EnableLine2_CheckBox.Checked;

        LineComparison2_ComboBox.Enabled = controls_enabled;
        Fields2_ComboBox.Enabled = controls_enabled;
        FieldComparison2_ComboBox.Enabled = controls_enabled;
        FieldValue2_TextBox.Enabled = controls_enabled;
    }

    /// <summary>
    /// FillComboBox replaces the items on each call, so repeated loads do not duplicate "and" and
    /// "or".
    /// </summary>
    private void FillLineComparisonComboBoxes()
    {
        FillComboBox(LineComparison_ComboBox, LINE_COMPARISON_OPTIONS);
        SafeComboBoxTextSelect(LineComparison_ComboBox, "and", "");

        FillComboBox(LineComparison2_ComboBox, LINE_COMPARISON_OPTIONS);
        SafeComboBoxTextSelect(LineComparison2_ComboBox, "and", "");
    }

    /// <summary>
    /// Each item's ToString is used, so for the string items from FillComboBox the text is the
    /// string itself.
    /// </summary>
    private static string[] ComboBoxToStringArray(ComboBox target_combobox)
    {
        return Enumerable.Range(0, target_combobox.Items.Count)
            .Select(i => target_combobox.Items[i].ToString())
            .ToArray();
    }

    /// <summary>
    /// Returns true only for an exact, case-sensitive match. When there is no match and
    /// default_text is "", a DropDownList picks index 0, and any other style is given the text
    /// itself.
    /// </summary>
    private static bool SafeComboBoxTextSelect(ComboBox target_combobox, string text_value, string default_text)
    {
        bool index_found = false;
        var items_list = ComboBoxToStringArray(target_combobox);
        // Array.IndexOf uses ordinary string equality here, so "And" does not match "and".
        int required_index = Array.IndexOf(items_list, text_value);

        if (required_index == -1)
        {
            // For example, with items "and" and "or", asking for "nor" with default_text "" on a
            // DropDownList selects index 0, which is "and", and returns false.
            if (default_text == "")
            {
                if (target_combobox.DropDownStyle == ComboBoxStyle.DropDownList)
                {
                    required_index = 0;
                }
                else
                {
                    target_combobox.Text = text_value;
                }
            }
            else
            {
                // If default_text is also missing, IndexOf gives -1 and the selection is cleared
                // on the line below.
                required_index = Array.IndexOf(items_list, default_text);
            }
        }
        else
        {
            index_found = true;
        }

        // For a DropDownList with no match and default_text "", the list must hold at least one
        // item, because index 0 is assigned here.
        target_combobox.SelectedIndex = required_index;

        return index_found;
    }

    private static void FillComboBox(ComboBox target_combobox, IList<string> values)
    {
        // The items are replaced, not appended.
        target_combobox.Items.Clear();

        if (values != null)
        {
            // Null and empty strings are dropped, so item indices can differ from the indices in
            // values.
            target_combobox.Items.AddRange(values.Where(v => !string.IsNullOrEmpty(v)).ToArray());
        }
    }

    /// <summary>
    /// Asks the server only for searchable type definitions, 50 per page. Any failure is logged and
    /// the box is left as it was.
    /// </summary>
    private async Task FillObjectTypesComboBox()
    {
        try
        {
            _logger.LogInformation("Getting object types for combobox");

            var params_object_type_options = new ListTypeDefinitionsOptions()
            {
                Searchable = true
            };

            List<ResponseObjectType> object_types = await TypeDefinitions.GetObjectTypeDefinitions(
                _objectiveClient, params_object_type_options, pageSize: 50);

            // Sorting by Name here puts the types in name order in both modes.
            object_types = object_types.OrderBy(t => t.Name).ToList();

            _logger.LogInformation($"Using Custom Object Types: {_usingCustomObjectTypes}");

            List<ResponseObjectType>? final_object_types = null;

            if (_usingCustomObjectTypes)
            {
                _logger.LogInformation($"Object Types Count: {object_types.Count()}");

                // Custom names are matched ignoring case under the current culture. No separator
                // is added in this mode.
                final_object_types = object_types.Where(i => _customObjectTypes.Contains(i.Name, StringComparer.CurrentCultureIgnoreCase)).ToList();

            }
            else
            {
                // Commonly searched types come first, then a separator entry, then the rest. Each
                // group keeps the name order from the sort above, because Where preserves order.
                final_object_types = new List<ResponseObjectType>();
                final_object_types.AddRange(object_types.Where(t => t.CommonlySearched));
                // The separator has only Name set and stays an ordinary, selectable item in the
                // box.
                final_object_types.Add(new ResponseObjectType() { Name = COMMON_TYPES_SEPARATOR });
                final_object_types.AddRange(object_types.Where(t => t.CommonlySearched == false));
            }

            _logger.LogInformation("Populating Object Types ComboBox");

            // The box shows each type's Name, and SelectedItem is the ResponseObjectType itself,
            // which Search and PopulateFieldNames cast back.
            ObjectTypes_ComboBox.DisplayMember = "Name";
            ObjectTypes_ComboBox.DataSource = final_object_types;
            // FindIndex gives -1 when the default type is null or not listed, and the check below
            // then falls back to the first item. In the default mode, with no commonly searched
            // types, that first item is the separator.
            ObjectTypes_ComboBox.SelectedIndex = final_object_types.FindIndex(t => string.Equals(t.Name, _defaultObjectType, StringComparison.CurrentCultureIgnoreCase));

            if (ObjectTypes_ComboBox.SelectedIndex == -1 && ObjectTypes_ComboBox.Items.Count > 0)
            {
                ObjectTypes_ComboBox.SelectedIndex = 0;
            }
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, ex.ToString());
        }
    }

    /// <summary>
    /// Each change of the check box reapplies the enabled state of the whole second line.
    /// </summary>
    private void EnableLine2_CheckBox_CheckedChanged(object sender, EventArgs e)
    {
        EnableDisableSearchLine2Controls();
    }

    private void Close_Button_Click(object sender, EventArgs e)
    {
        // Close_Button is also the form's CancelButton, so Esc ends the dialog the same way.
        DialogResult = DialogResult.Cancel;
        Close();
    }

    /// <summary>
    /// The two field lists load one after the other. PopulateFieldNames catches and logs its own
    /// errors, which matters here because this handler is async void. A new selection in
    /// Fields_ComboBox then reloads the first line's operators through its own handler.
    /// </summary>
    private async void ObjectTypes_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        // While SetupForm runs, a change of object type does not reload the field lists.
        if (_isLoading)
            return;

        var selected_type = ObjectTypes_ComboBox.SelectedItem as ResponseObjectType;

        await PopulateFieldNames(selected_type, Fields_ComboBox, "name");
        await PopulateFieldNames(selected_type, Fields2_ComboBox, "name");
    }

    /// <summary>
    /// Requests the field definitions that apply to the type, sorted by Name, 100 per page. For
    /// example, with fields Author, Name and Title, index 1 is selected; with Author and Title
    /// only, index 0 is selected.
    /// </summary>
    private async Task PopulateFieldNames(ResponseObjectType selected_type, ComboBox combobox, string default_item)
    {
        try
        {
            // A null selected_type throws here, before any request is sent. The catch logs it and
            // the box keeps its old list.
            var params_get_field_defs = new ListFieldDefinitionsOptions
            {
                ApplicableTo = [selected_type.Id],
                SortBy = "Name"
            };

            var field_defs_list_result = _objectiveClient.FieldDefinitions(params_get_field_defs, 100);

            var field_definitions = new List<ResponseFieldDefinition>();

            // All pages are gathered before binding, so the combo box gets the full list at once.
            await foreach (var page in field_defs_list_result)
            {
                field_definitions.AddRange(page.Content);
            }

            combobox.DisplayMember = "Name";
            combobox.DataSource = field_definitions;
            // The field named "name" (ignoring case) is preferred; otherwise the first field is
            // selected. An empty list leaves nothing selected.
            combobox.SelectedIndex = field_definitions?.FindIndex(f => string.Equals(f.Name, default_item, StringComparison.CurrentCultureIgnoreCase)) ?? -1;
            if (combobox.SelectedIndex == -1 && combobox.Items.Count > 0)
            {
                combobox.SelectedIndex = 0;
            }
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, ex.ToString());
        }
    }

    /// <summary>
    /// Operators are looked up by the Id of the field's Definition and not by the field's own Id,
    /// so fields with the same definition get the same list.
    /// </summary>
    private async Task PopulateSearchOperators(ResponseFieldDefinition? selected_field, ComboBox combobox)
    {
        try
        {
            List<ObjectiveEcmApi.Models.Operator>? search_operators = null;

            // With no field selected, the data source becomes null and the operator box is left
            // empty.
            if (selected_field is not null)
            {
                var params_operators = new ListSearchOperatorsOptions()
                {
                    TypeId = selected_field.Definition.Id,
                    SortBy = "Label"
                };

                var operators_list_result = _objectiveClient.ListSearchOperators(params_operators, 100);

                search_operators = new List<ObjectiveEcmApi.Models.Operator>();

                await foreach (var page in operators_list_result)
                {
                    search_operators.AddRange(page.Content);
                }
            }

            combobox.DisplayMember = "Label";
            // The first operator in Label order becomes the selection. ApplyDefaultSearchCriteria
            // may replace it afterwards.
            combobox.DataSource = search_operators;
            if (combobox.Items.Count > 0)
                combobox.SelectedIndex = 0;
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, ex.ToString());
        }
    }

    /// <summary>
    /// Advance the selected item when this value in the form of '-----Common Types-----'.
    /// </summary>
    /// <param name="combobox_control">The combobox control to update the selected value for.</param>
    private void SkipComboBoxSeparatorItem(ComboBox combobox_control)
    {
        try
        {
            // Any item whose text starts with "--" counts as a separator. The selection moves to
            // the next item, or to the previous one if it is the last, and stays put if it is the
            // only item.
            if (combobox_control.Text.StartsWith("--"))
            {
                if (combobox_control.Items.Count > 0)
                {
                    // For example, with items A, "-----Common Types---------" and B, selecting
                    // index 1 moves to 2. With only A and the separator, it moves back to 0.
                    if (combobox_control.SelectedIndex < (combobox_control.Items.Count - 1))
                    {
                        combobox_control.SelectedIndex++;
                    }
                    else if (combobox_control.SelectedIndex > 0)
                    {
                        combobox_control.SelectedIndex--;
                    }
                    else
                    {
                        combobox_control.SelectedIndex = 0;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, ex.ToString());
        }
    }

    /// <summary>
    /// Unlike SetupForm, this also puts both field boxes back on their first entry and reapplies
    /// the second line's enabled state directly. Nothing is fetched from the server here.
    /// </summary>
    private void ResetCriteria_Button_Click(object sender, EventArgs e)
    {
        ObjectTypes_ComboBox.Text = "folder";
        LineComparison_ComboBox.Text = "and";
        LineComparison2_ComboBox.Text = "and";

        if (Fields_ComboBox.Items.Count > 0) Fields_ComboBox.SelectedIndex = 0;
        if (Fields2_ComboBox.Items.Count > 0) Fields2_ComboBox.SelectedIndex = 0;

        FieldValue_TextBox.Text = "";
        FieldValue2_TextBox.Text = "";
        EnableLine2_CheckBox.Checked = false;

        EnableDisableSearchLine2Controls();

        SetupResultsGrid();

        Search_Button.Enabled = true;
        View_Button.Enabled = false;
    }

    /// <summary>
    /// Refresh only resets the criteria and results through SetupForm. It does not reload the
    /// types, fields or operators from the server.
    /// </summary>
    private void Refresh_Button_Click(object sender, EventArgs e)
    {
        SetupForm();
    }

    private async void Search_Button_Click(object sender, EventArgs e)
    {
        await Search();
    }

    private async Task Search()
    {
        // Both the form's wait cursor and Cursor.Current are set, and the whole layout panel is
        // disabled, so no criteria can change while the requests are awaited.
        UseWaitCursor = true;
        Cursor.Current = Cursors.WaitCursor;

        Main_TableLayoutPanel.Enabled = false;
        // Refresh repaints the disabled panel at once, before the first await gives control back
        // to the message loop.
        Main_TableLayoutPanel.Refresh();

        try
        {
            // A blank box is refilled with the default first, so Convert.ToInt32 never sees an
            // empty string.
            if (string.IsNullOrWhiteSpace(MaximumResults_TextBox.Text))
            {
                MaximumResults_TextBox.Text = DEFAULT_MAXIMUM_RESULTS;
            }

            ResetCriteria_Button.Enabled = false;
            Search_Button.Enabled = false;

            // The inner finally always re-enables Reset and Search and refreshes the buttons. This
            // happens on the early return and on a failed request alike.
            try
            {
                SetupResultsGrid();
                UpdateButtons();

                // The first line is always included. Without the second line the result is an
                // "and" conjunction with a single condition.
                var condition_expression = new ExpressionConjunction();
                condition_expression.Conjunction = "and";
                condition_expression.Expressions = new List<IExpression>() { GetConditionExpression(Fields_ComboBox, FieldComparison_ComboBox, FieldValue_TextBox) };

                if (EnableLine2_CheckBox.Checked)
                {
                    // With the second line enabled, the word joining the two conditions is read
                    // from LineComparison2_ComboBox. A single condition is still wrapped in an
                    // "and" conjunction.
                    condition_expression.Conjunction = LineComparison2_ComboBox.Text;
                    var fields2_condition_expression = GetConditionExpression(Fields2_ComboBox, FieldComparison2_ComboBox, FieldValue2_TextBox);
                    condition_expression.Expressions.Add(fields2_condition_expression);
                }

                var selected_object_type = ObjectTypes_ComboBox.SelectedItem as ResponseObjectType;

                // With the default of 200 the builder receives 199. Text that is not a whole
                // number, or one too large for Int32, makes Convert.ToInt32 throw. The outer catch
                // then logs it and no search is sent.
                var request = await new AdvancedSearchRequestBuilder(_logger, _objectiveClient)
                    .SetObjectTypes([selected_object_type])
                    .SetMetadataQuery(condition_expression)
                    .SetExpandFields(new[] { "Parent" })
                    .SetMaxResults(Convert.ToInt32(MaximumResults_TextBox.Text) - 1)
                    .BuildAsync();

                // Results are fetched 50 per page, and each hit becomes a row as its page is
                // enumerated.
                var search_results = _objectiveClient.AdvancedSearch(request, 50);
                var result_count = 0;

                _logger.LogInformation("Starting search operation");

                await foreach (var page in search_results)
                {
                    var search_response = page.Content;

                    if (search_response.Hits != null)
                    {
                        foreach (var hit in search_response.Hits)
                        {
                            var row_id = Results_DataGridView.Rows.Add();
                            var grid_row = Results_DataGridView.Rows[row_id];
                            // If GetParent returns null, the Parent and Parent ID cells stay
                            // empty.
                            var parent = hit.Result.GetParent();

                            grid_row.Cells[COLUMN_NAME].Value = hit.Result.GetName();
                            grid_row.Cells[COLUMN_ID].Value = hit.Result.Id;
                            grid_row.Cells[COLUMN_PARENT].Value = parent is not null ? parent.GetName() : null;
                            grid_row.Cells[COLUMN_PARENT_ID].Value = parent?.Id;
                            // Select and View read the Tag to get the search result object.
                            grid_row.Tag = hit.Result;

                            result_count++;
                        }
                    }
                }

                _logger.LogInformation("Finished search operation");

                // Rows are sorted by name only after every page has been added, and the first row
                // is selected. That selection is what UpdateButtons reads in the finally block.
                if (Results_DataGridView.RowCount > 0)
                {
                    Results_DataGridView.Sort(Results_DataGridView.Columns[COLUMN_NAME], ListSortDirection.Ascending);
                    Results_DataGridView.Rows[0].Selected = true;
                }
                else
                {
                    MessageBox.Show("Search returned 0 results");
                }

                // Both finally blocks still run after this return, so the panel and cursor are
                // always restored.
                return;
            }
            finally
            {
                ResetCriteria_Button.Enabled = true;
                Search_Button.Enabled = true;

                UpdateButtons();
            }
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, ex.ToString());
        }
        finally
        {
            Main_TableLayoutPanel.Enabled = true;
            Main_TableLayoutPanel.Refresh();

            UseWaitCursor = false;
            Cursor.Current = Cursors.Default;
        }
    }

    /// <summary>
    /// Copies only the Id and Name of the field and the Id and Label of the operator into new
    /// objects. If either box has no selection, the cast gives null and the property access throws,
    /// which Search's outer catch logs.
    /// </summary>
    private static ExpressionCondition GetConditionExpression(ComboBox field_combobox, ComboBox operator_combobox, TextBox value_textbox)
    {
        var field_item = field_combobox.SelectedItem as ResponseFieldDefinition;
        var operator_item = operator_combobox.SelectedItem as ObjectiveEcmApi.Models.Operator;
        // The value is sent exactly as typed, with no trimming or conversion.
        string text_value = value_textbox.Text;

        var expression_condition = new ExpressionCondition()
        {
            Field = new ExpressionField()
            {
                Id = field_item.Id,
                Name = field_item.Name
            },
            Operator = new ObjectiveEcmApi.Models.Operator()
            {
                Id = operator_item.Id,
                Label = operator_item.Label
            },
            Value = new ExpressionValue()
            {
                Value = text_value
            }
        };

        return expression_condition;
    }

    private void MaximumResults_TextBox_KeyPress(object sender, KeyPressEventArgs e)
    {
        // For example, if the box holds "2x0" when a key is pressed, it is reduced to "20" before
        // the new character is handled.
        AllowDigitsOnly((TextBox)sender, true);
    }

    /// <summary>
    /// Remove all non-digits from the text entered in a TextBox.
    /// </summary>
    /// <param name="textbox">The TextBox to modify the Text property value for.</param>
    /// <param name="positive_only">If true then remove the minus sign character from the users text entry.</param>
    private static void AllowDigitsOnly(TextBox textbox, bool positive_only)
    {
        string remove_pattern;

        if (positive_only)
        {
            // Every non-digit is removed. This runs on KeyPress and so cleans the text as it
            // stands before the typed character is added.
            remove_pattern = @"[^\d]";
        }
        else
        {
            remove_pattern = @"^[^\d\-]|[^\d]";
        }

        textbox.Text = Regex.Replace(textbox.Text, remove_pattern, "", RegexOptions.IgnoreCase);
    }

    private async void View_Button_Click(object sender, EventArgs e)
    {
        await ViewCurrentGridDocument();
    }

    /// <summary>
    /// Only the first selected row is viewed, and only when its Tag is a ResponseEDocument. For any
    /// other row nothing happens.
    /// </summary>
    private async Task ViewCurrentGridDocument()
    {
        string? temp_file_path = null;

        try
        {
            if (Results_DataGridView.SelectedRows.Count > 0)
            {
                if (Results_DataGridView.SelectedRows[0].Tag is ResponseEDocument edoc)
                {
                    _logger.LogInformation($"Attempting to load document {edoc.Id} into a new window");

                    // For Id 123, version 4 and extension pdf, the name is "123v4.pdf" in the temp
                    // folder. The path from the generator is the one used from here on.
                    string temp_file_name = $"{edoc.Id}v{edoc.CurrentVersionNumber}.{edoc.Extension}";
                    temp_file_path = Path.Combine(Path.GetTempPath(), temp_file_name);
                    temp_file_path = new UniqueFilePathGenerator(_logger).GenerateVersionedFilePath(temp_file_path);

                    // The stream is disposed before the file is opened, so the viewer does not
                    // find it still held open by this process.
                    using (var file_stream = File.Create(temp_file_path))
                    {
                        _logger.LogWarning("Downloading most recent document version");
                        // The whole current version is written into the new temp file. A failure
                        // here leaves a partly written file, which the catch below deletes.
                        await _objectiveClient.DownloadDocument(edoc.Id, file_stream);
                    }

                    if (File.Exists(temp_file_path))
                    {
                        // Process.Start can return null when the file is handed to an already
                        // running program; no delete is then attached.
                        Process? process = Process.Start(new ProcessStartInfo(temp_file_path) { UseShellExecute = true });

                        if (process is not null)
                        {
                            process.Exited += (object? sender, EventArgs e) =>
                            {
                                new LoggedSafeFileDeleter(_logger).Delete(temp_file_path);
                            };
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, ex.ToString());
            // A copy left by a failed download or launch is removed here.
            new LoggedSafeFileDeleter(_logger).Delete(temp_file_path);
        }
    }

    private void Select_Button_Click(object sender, EventArgs e)
    {
        SelectCurrentGridItem();
    }

    /// <summary>
    /// Reached from the Select button, the context menu and a cell double-click. With no selected
    /// row nothing happens and the dialog stays open.
    /// </summary>
    private void SelectCurrentGridItem()
    {
        try
        {
            if (Results_DataGridView.SelectedRows.Count > 0)
            {
                // Rows whose Tag is not a ResponseRef give null entries. The order follows
                // SelectedRows.
                _selectedObjects = Results_DataGridView.SelectedRows
                    .OfType<DataGridViewRow>()
                    .Select(row => row.Tag as ResponseRef)
                    .ToArray();

                DialogResult = DialogResult.OK;
                Close();
            }
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, ex.ToString());
        }
    }

    /// <summary>
    /// Both Click and MouseUp refresh the buttons, so a selection made with the mouse is reflected
    /// in the buttons and the context menu.
    /// </summary>
    private void Results_DataGridView_Click(object sender, EventArgs e)
    {
        UpdateButtons();
    }

    private void Results_DataGridView_MouseUp(object sender, MouseEventArgs e)
    {
        UpdateButtons();
    }

    /// <summary>
    /// The context menu items mirror the two buttons, so a right-click offers the same actions
    /// under the same rules.
    /// </summary>
    private void UpdateButtons()
    {
        try
        {
            // Only the first selected row decides whether View is enabled; Select is enabled for
            // any selection.
            var selected_item = (Results_DataGridView.SelectedRows.Count > 0 ? Results_DataGridView.SelectedRows[0].Tag as ResponseRef : null);

            if (Results_DataGridView.SelectedRows.Count > 0)
            {
                if (selected_item is ResponseEDocument)
                {
                    View_Button.Enabled = true;
                    ViewDocument_MenuItem.Enabled = true;
                }
                else
                {
                    View_Button.Enabled = false;
                    ViewDocument_MenuItem.Enabled = false;
                }

                Select_Button.Enabled = true;
                SelectItem_MenuItem.Enabled = true;
            }
            else
            {
                Select_Button.Enabled = false;
                SelectItem_MenuItem.Enabled = false;

                View_Button.Enabled = false;
                ViewDocument_MenuItem.Enabled = false;
            }
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, ex.ToString());
        }
    }

    private async void ViewDocument_MenuItem_Click(object sender, EventArgs e)
    {
        await ViewCurrentGridDocument();
    }

    private void SelectItem_MenuItem_Click(object sender, EventArgs e)
    {
        SelectCurrentGridItem();
    }

    private async void Fields_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Selecting the default field in ApplyDefaultSearchCriteria already loads its operators,
        // and a second load here would drop the default operator. Fields2_ComboBox has no such
        // guard.
        if (_applyingDefaultCriteria)
            return;

        var selected_field = Fields_ComboBox.SelectedItem as ResponseFieldDefinition;

        await PopulateSearchOperators(selected_field, FieldComparison_ComboBox);
    }

    /// <summary>
    /// This also runs when PopulateFieldNames rebinds Fields2_ComboBox, even while the second line
    /// is disabled, so its operator list follows the selected field.
    /// </summary>
    private async void Fields2_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        var selected_field = Fields2_ComboBox.SelectedItem as ResponseFieldDefinition;

        await PopulateSearchOperators(selected_field, FieldComparison2_ComboBox);
    }

    /// <summary>
    /// In full-row mode the double-clicked cell's row is already selected, so the double-click
    /// returns it at once.
    /// </summary>
    private void Results_DataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
        SelectCurrentGridItem();
    }

    /// <summary>
    /// Releases the designer components when there are any; base.Dispose releases the form and the
    /// controls it contains.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds a three-row table of criteria, results and buttons. It also wires each event handler,
    /// makes Close_Button the CancelButton with DialogResult Cancel, and starts the second line's
    /// controls and Select_Button disabled.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new ComponentResourceManager(typeof(Search_Form));
        Main_TableLayoutPanel = new TableLayoutPanel();
        SearchCriteria_GroupBox = new GroupBox();
        Criteria_TableLayoutPanel = new TableLayoutPanel();
        Fields_ComboBox = new ComboBox();
        FieldComparison_ComboBox = new ComboBox();
        FieldComparison2_ComboBox = new ComboBox();
        Fields2_ComboBox = new ComboBox();
        CriteriaButtons_FlowLayoutPanel = new FlowLayoutPanel();
        ResetCriteria_Button = new Button();
        Search_Button = new Button();
        EnableLine2_CheckBox = new CheckBox();
        MaximumResults_TextBox = new TextBox();
        label1 = new Label();
        FieldValue_TextBox = new TextBox();
        FieldValue2_TextBox = new TextBox();
        LineComparison_ComboBox = new ComboBox();
        LineComparison2_ComboBox = new ComboBox();
        Find_Label = new Label();
        ObjectTypes_ComboBox = new ComboBox();
        Results_GroupBox = new GroupBox();
        Results_DataGridView = new DataGridView();
        ResultsGrid_ContextMenuStrip = new ContextMenuStrip();
        ViewDocument_MenuItem = new ToolStripMenuItem();
        SelectItem_MenuItem = new ToolStripMenuItem();
        Buttons_FlowLayoutPanel = new FlowLayoutPanel();
        Close_Button = new Button();
        Select_Button = new Button();
        View_Button = new Button();
        Refresh_Button = new Button();
        Main_TableLayoutPanel.SuspendLayout();
        SearchCriteria_GroupBox.SuspendLayout();
        Criteria_TableLayoutPanel.SuspendLayout();
        CriteriaButtons_FlowLayoutPanel.SuspendLayout();
        Results_GroupBox.SuspendLayout();
        ((ISupportInitialize)Results_DataGridView).BeginInit();
        ResultsGrid_ContextMenuStrip.SuspendLayout();
        Buttons_FlowLayoutPanel.SuspendLayout();
        SuspendLayout();
        // 
        // Main_TableLayoutPanel
        // 
        Main_TableLayoutPanel.AutoSize = true;
        Main_TableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        Main_TableLayoutPanel.ColumnCount = 2;
        Main_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        Main_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        Main_TableLayoutPanel.Controls.Add(SearchCriteria_GroupBox, 0, 0);
        Main_TableLayoutPanel.Controls.Add(Results_GroupBox, 0, 1);
        Main_TableLayoutPanel.Controls.Add(Buttons_FlowLayoutPanel, 1, 2);
        Main_TableLayoutPanel.Controls.Add(Refresh_Button, 0, 2);
        Main_TableLayoutPanel.Dock = DockStyle.Fill;
        Main_TableLayoutPanel.Location = new Point(0, 0);
        Main_TableLayoutPanel.Name = "Main_TableLayoutPanel";
        Main_TableLayoutPanel.RowCount = 3;
        Main_TableLayoutPanel.RowStyles.Add(new RowStyle());
        Main_TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        Main_TableLayoutPanel.RowStyles.Add(new RowStyle());
        Main_TableLayoutPanel.Size = new Size(531, 397);
        Main_TableLayoutPanel.TabIndex = 0;
        // 
        // SearchCriteria_GroupBox
        // 
        SearchCriteria_GroupBox.AutoSize = true;
        SearchCriteria_GroupBox.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        Main_TableLayoutPanel.SetColumnSpan(SearchCriteria_GroupBox, 2);
        SearchCriteria_GroupBox.Controls.Add(Criteria_TableLayoutPanel);
        SearchCriteria_GroupBox.Dock = DockStyle.Fill;
        SearchCriteria_GroupBox.Location = new Point(3, 3);
        SearchCriteria_GroupBox.Name = "SearchCriteria_GroupBox";
        SearchCriteria_GroupBox.Size = new Size(525, 152);
        SearchCriteria_GroupBox.TabIndex = 0;
        SearchCriteria_GroupBox.TabStop = false;
        SearchCriteria_GroupBox.Text = "Criteria";
        // 
        // Criteria_TableLayoutPanel
        // 
        Criteria_TableLayoutPanel.AutoSize = true;
        Criteria_TableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        Criteria_TableLayoutPanel.ColumnCount = 6;
        Criteria_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        Criteria_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        Criteria_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
        Criteria_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
        Criteria_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
        Criteria_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        Criteria_TableLayoutPanel.Controls.Add(Fields_ComboBox, 2, 1);
        Criteria_TableLayoutPanel.Controls.Add(FieldComparison_ComboBox, 3, 1);
        Criteria_TableLayoutPanel.Controls.Add(FieldComparison2_ComboBox, 3, 2);
        Criteria_TableLayoutPanel.Controls.Add(Fields2_ComboBox, 2, 2);
        Criteria_TableLayoutPanel.Controls.Add(CriteriaButtons_FlowLayoutPanel, 0, 3);
        Criteria_TableLayoutPanel.Controls.Add(EnableLine2_CheckBox, 5, 2);
        Criteria_TableLayoutPanel.Controls.Add(MaximumResults_TextBox, 5, 0);
        Criteria_TableLayoutPanel.Controls.Add(label1, 4, 0);
        Criteria_TableLayoutPanel.Controls.Add(FieldValue_TextBox, 4, 1);
        Criteria_TableLayoutPanel.Controls.Add(FieldValue2_TextBox, 4, 2);
        Criteria_TableLayoutPanel.Controls.Add(LineComparison_ComboBox, 0, 1);
        Criteria_TableLayoutPanel.Controls.Add(LineComparison2_ComboBox, 0, 2);
        Criteria_TableLayoutPanel.Controls.Add(Find_Label, 0, 0);
        Criteria_TableLayoutPanel.Controls.Add(ObjectTypes_ComboBox, 1, 0);
        Criteria_TableLayoutPanel.Dock = DockStyle.Fill;
        Criteria_TableLayoutPanel.Location = new Point(3, 17);
        Criteria_TableLayoutPanel.Name = "Criteria_TableLayoutPanel";
        Criteria_TableLayoutPanel.RowCount = 4;
        Criteria_TableLayoutPanel.RowStyles.Add(new RowStyle());
        Criteria_TableLayoutPanel.RowStyles.Add(new RowStyle());
        Criteria_TableLayoutPanel.RowStyles.Add(new RowStyle());
        Criteria_TableLayoutPanel.RowStyles.Add(new RowStyle());
        Criteria_TableLayoutPanel.Size = new Size(519, 132);
        Criteria_TableLayoutPanel.TabIndex = 0;
        // 
        // Fields_ComboBox
        // 
        Fields_ComboBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        Fields_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        Fields_ComboBox.FormattingEnabled = true;
        Fields_ComboBox.Location = new Point(98, 35);
        Fields_ComboBox.Name = "Fields_ComboBox";
        Fields_ComboBox.Size = new Size(117, 23);
        Fields_ComboBox.TabIndex = 5;
        Fields_ComboBox.SelectedIndexChanged += Fields_ComboBox_SelectedIndexChanged;
        // 
        // FieldComparison_ComboBox
        // 
        FieldComparison_ComboBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        FieldComparison_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        FieldComparison_ComboBox.FormattingEnabled = true;
        FieldComparison_ComboBox.Location = new Point(221, 35);
        FieldComparison_ComboBox.Name = "FieldComparison_ComboBox";
        FieldComparison_ComboBox.Size = new Size(117, 23);
        FieldComparison_ComboBox.TabIndex = 6;
        // 
        // FieldComparison2_ComboBox
        // 
        FieldComparison2_ComboBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        FieldComparison2_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        FieldComparison2_ComboBox.Enabled = false;
        FieldComparison2_ComboBox.FormattingEnabled = true;
        FieldComparison2_ComboBox.Location = new Point(221, 64);
        FieldComparison2_ComboBox.Name = "FieldComparison2_ComboBox";
        FieldComparison2_ComboBox.Size = new Size(117, 23);
        FieldComparison2_ComboBox.TabIndex = 10;
        // 
        // Fields2_ComboBox
        // 
        Fields2_ComboBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        Fields2_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        Fields2_ComboBox.Enabled = false;
        Fields2_ComboBox.FormattingEnabled = true;
        Fields2_ComboBox.Location = new Point(98, 64);
        Fields2_ComboBox.Name = "Fields2_ComboBox";
        Fields2_ComboBox.Size = new Size(117, 23);
        Fields2_ComboBox.TabIndex = 9;
        Fields2_ComboBox.SelectedIndexChanged += Fields2_ComboBox_SelectedIndexChanged;
        // 
        // CriteriaButtons_FlowLayoutPanel
        // 
        CriteriaButtons_FlowLayoutPanel.AutoSize = true;
        CriteriaButtons_FlowLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        Criteria_TableLayoutPanel.SetColumnSpan(CriteriaButtons_FlowLayoutPanel, 6);
        CriteriaButtons_FlowLayoutPanel.Controls.Add(ResetCriteria_Button);
        CriteriaButtons_FlowLayoutPanel.Controls.Add(Search_Button);
        CriteriaButtons_FlowLayoutPanel.Dock = DockStyle.Fill;
        CriteriaButtons_FlowLayoutPanel.FlowDirection = FlowDirection.RightToLeft;
        CriteriaButtons_FlowLayoutPanel.Location = new Point(3, 93);
        CriteriaButtons_FlowLayoutPanel.Name = "CriteriaButtons_FlowLayoutPanel";
        CriteriaButtons_FlowLayoutPanel.Size = new Size(513, 36);
        CriteriaButtons_FlowLayoutPanel.TabIndex = 13;
        CriteriaButtons_FlowLayoutPanel.WrapContents = false;
        // 
        // ResetCriteria_Button
        // 
        ResetCriteria_Button.AutoSize = true;
        ResetCriteria_Button.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        ResetCriteria_Button.Location = new Point(419, 3);
        ResetCriteria_Button.MinimumSize = new Size(80, 30);
        ResetCriteria_Button.Name = "ResetCriteria_Button";
        ResetCriteria_Button.Size = new Size(91, 30);
        ResetCriteria_Button.TabIndex = 1;
        ResetCriteria_Button.Text = "R&eset Criteria";
        ResetCriteria_Button.UseVisualStyleBackColor = true;
        ResetCriteria_Button.Click += ResetCriteria_Button_Click;
        // 
        // Search_Button
        // 
        Search_Button.AutoSize = true;
        Search_Button.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        Search_Button.Location = new Point(333, 3);
        Search_Button.MinimumSize = new Size(80, 30);
        Search_Button.Name = "Search_Button";
        Search_Button.Size = new Size(80, 30);
        Search_Button.TabIndex = 0;
        Search_Button.Text = "Se&arch";
        Search_Button.UseVisualStyleBackColor = true;
        Search_Button.Click += Search_Button_Click;
        // 
        // EnableLine2_CheckBox
        // 
        EnableLine2_CheckBox.Anchor = AnchorStyles.Left;
        EnableLine2_CheckBox.AutoSize = true;
        EnableLine2_CheckBox.Location = new Point(467, 68);
        EnableLine2_CheckBox.MinimumSize = new Size(15, 15);
        EnableLine2_CheckBox.Name = "EnableLine2_CheckBox";
        EnableLine2_CheckBox.Size = new Size(15, 15);
        EnableLine2_CheckBox.TabIndex = 12;
        EnableLine2_CheckBox.TextAlign = ContentAlignment.MiddleCenter;
        EnableLine2_CheckBox.UseVisualStyleBackColor = true;
        EnableLine2_CheckBox.CheckedChanged += EnableLine2_CheckBox_CheckedChanged;
        // 
        // MaximumResults_TextBox
        // 
        MaximumResults_TextBox.Anchor = AnchorStyles.Left;
        MaximumResults_TextBox.Location = new Point(467, 4);
        MaximumResults_TextBox.Margin = new Padding(3, 3, 3, 6);
        MaximumResults_TextBox.Name = "MaximumResults_TextBox";
        MaximumResults_TextBox.Size = new Size(48, 21);
        MaximumResults_TextBox.TabIndex = 3;
        MaximumResults_TextBox.KeyPress += MaximumResults_TextBox_KeyPress;
        // 
        // label1
        // 
        label1.Anchor = AnchorStyles.Right;
        label1.AutoSize = true;
        label1.Location = new Point(351, 7);
        label1.Margin = new Padding(3, 3, 3, 6);
        label1.Name = "label1";
        label1.Size = new Size(110, 15);
        label1.TabIndex = 2;
        label1.Text = "Maximum Results:";
        // 
        // FieldValue_TextBox
        // 
        FieldValue_TextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        FieldValue_TextBox.Location = new Point(344, 36);
        FieldValue_TextBox.Name = "FieldValue_TextBox";
        FieldValue_TextBox.Size = new Size(117, 21);
        FieldValue_TextBox.TabIndex = 7;
        // 
        // FieldValue2_TextBox
        // 
        FieldValue2_TextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        FieldValue2_TextBox.Enabled = false;
        FieldValue2_TextBox.Location = new Point(344, 65);
        FieldValue2_TextBox.Name = "FieldValue2_TextBox";
        FieldValue2_TextBox.Size = new Size(117, 21);
        FieldValue2_TextBox.TabIndex = 11;
        // 
        // LineComparison_ComboBox
        // 
        LineComparison_ComboBox.Anchor = AnchorStyles.Left;
        Criteria_TableLayoutPanel.SetColumnSpan(LineComparison_ComboBox, 2);
        LineComparison_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        LineComparison_ComboBox.FormattingEnabled = true;
        LineComparison_ComboBox.Location = new Point(3, 35);
        LineComparison_ComboBox.Name = "LineComparison_ComboBox";
        LineComparison_ComboBox.Size = new Size(89, 23);
        LineComparison_ComboBox.TabIndex = 4;
        // 
        // LineComparison2_ComboBox
        // 
        LineComparison2_ComboBox.Anchor = AnchorStyles.Left;
        Criteria_TableLayoutPanel.SetColumnSpan(LineComparison2_ComboBox, 2);
        LineComparison2_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        LineComparison2_ComboBox.Enabled = false;
        LineComparison2_ComboBox.FormattingEnabled = true;
        LineComparison2_ComboBox.Location = new Point(3, 64);
        LineComparison2_ComboBox.Name = "LineComparison2_ComboBox";
        LineComparison2_ComboBox.Size = new Size(89, 23);
        LineComparison2_ComboBox.TabIndex = 8;
        // 
        // Find_Label
        // 
        Find_Label.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        Find_Label.AutoSize = true;
        Find_Label.Location = new Point(3, 7);
        Find_Label.Margin = new Padding(3, 3, 3, 6);
        Find_Label.Name = "Find_Label";
        Find_Label.Size = new Size(34, 15);
        Find_Label.TabIndex = 0;
        Find_Label.Text = "Find:";
        Find_Label.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // ObjectTypes_ComboBox
        // 
        ObjectTypes_ComboBox.Anchor = AnchorStyles.Left;
        Criteria_TableLayoutPanel.SetColumnSpan(ObjectTypes_ComboBox, 3);
        ObjectTypes_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        ObjectTypes_ComboBox.FormattingEnabled = true;
        ObjectTypes_ComboBox.Location = new Point(43, 3);
        ObjectTypes_ComboBox.Margin = new Padding(3, 3, 3, 6);
        ObjectTypes_ComboBox.MinimumSize = new Size(200, 0);
        ObjectTypes_ComboBox.Name = "ObjectTypes_ComboBox";
        ObjectTypes_ComboBox.Size = new Size(200, 23);
        ObjectTypes_ComboBox.TabIndex = 1;
        ObjectTypes_ComboBox.SelectedIndexChanged += ObjectTypes_ComboBox_SelectedIndexChanged;
        // 
        // Results_GroupBox
        // 
        Results_GroupBox.AutoSize = true;
        Results_GroupBox.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        Main_TableLayoutPanel.SetColumnSpan(Results_GroupBox, 2);
        Results_GroupBox.Controls.Add(Results_DataGridView);
        Results_GroupBox.Dock = DockStyle.Fill;
        Results_GroupBox.Location = new Point(3, 161);
        Results_GroupBox.Name = "Results_GroupBox";
        Results_GroupBox.Size = new Size(525, 191);
        Results_GroupBox.TabIndex = 1;
        Results_GroupBox.TabStop = false;
        Results_GroupBox.Text = "Results";
        // 
        // Results_DataGridView
        // 
        Results_DataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        Results_DataGridView.ContextMenuStrip = ResultsGrid_ContextMenuStrip;
        Results_DataGridView.Dock = DockStyle.Fill;
        Results_DataGridView.Location = new Point(3, 17);
        Results_DataGridView.Name = "Results_DataGridView";
        Results_DataGridView.Size = new Size(519, 171);
        Results_DataGridView.TabIndex = 0;
        Results_DataGridView.CellDoubleClick += Results_DataGridView_CellDoubleClick;
        Results_DataGridView.Click += Results_DataGridView_Click;
        Results_DataGridView.MouseUp += Results_DataGridView_MouseUp;
        // 
        // ResultsGrid_ContextMenuStrip
        // 
        ResultsGrid_ContextMenuStrip.Items.AddRange(new ToolStripItem[] { ViewDocument_MenuItem, SelectItem_MenuItem });
        ResultsGrid_ContextMenuStrip.Name = "ResultsGrid_ContextMenuStrip";
        ResultsGrid_ContextMenuStrip.Size = new Size(159, 48);
        // 
        // ViewDocument_MenuItem
        // 
        ViewDocument_MenuItem.Name = "ViewDocument_MenuItem";
        ViewDocument_MenuItem.Size = new Size(158, 22);
        ViewDocument_MenuItem.Text = "View Document";
        ViewDocument_MenuItem.Click += ViewDocument_MenuItem_Click;
        // 
        // SelectItem_MenuItem
        // 
        SelectItem_MenuItem.Name = "SelectItem_MenuItem";
        SelectItem_MenuItem.Size = new Size(158, 22);
        SelectItem_MenuItem.Text = "Select Item";
        SelectItem_MenuItem.Click += SelectItem_MenuItem_Click;
        // 
        // Buttons_FlowLayoutPanel
        // 
        Buttons_FlowLayoutPanel.AutoSize = true;
        Buttons_FlowLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        Buttons_FlowLayoutPanel.Controls.Add(Close_Button);
        Buttons_FlowLayoutPanel.Controls.Add(Select_Button);
        Buttons_FlowLayoutPanel.Controls.Add(View_Button);
        Buttons_FlowLayoutPanel.Dock = DockStyle.Fill;
        Buttons_FlowLayoutPanel.FlowDirection = FlowDirection.RightToLeft;
        Buttons_FlowLayoutPanel.Location = new Point(89, 358);
        Buttons_FlowLayoutPanel.Name = "Buttons_FlowLayoutPanel";
        Buttons_FlowLayoutPanel.Size = new Size(439, 36);
        Buttons_FlowLayoutPanel.TabIndex = 3;
        // 
        // Close_Button
        // 
        Close_Button.AutoSize = true;
        Close_Button.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        Close_Button.DialogResult = DialogResult.Cancel;
        Close_Button.Location = new Point(356, 3);
        Close_Button.MinimumSize = new Size(80, 30);
        Close_Button.Name = "Close_Button";
        Close_Button.Size = new Size(80, 30);
        Close_Button.TabIndex = 2;
        Close_Button.Text = "&Close";
        Close_Button.UseVisualStyleBackColor = true;
        Close_Button.Click += Close_Button_Click;
        // 
        // Select_Button
        // 
        Select_Button.AutoSize = true;
        Select_Button.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        Select_Button.Enabled = false;
        Select_Button.Location = new Point(270, 3);
        Select_Button.MinimumSize = new Size(80, 30);
        Select_Button.Name = "Select_Button";
        Select_Button.Size = new Size(80, 30);
        Select_Button.TabIndex = 1;
        Select_Button.Text = "&Select";
        Select_Button.UseVisualStyleBackColor = true;
        Select_Button.Click += Select_Button_Click;
        // 
        // View_Button
        // 
        View_Button.AutoSize = true;
        View_Button.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        View_Button.Location = new Point(184, 3);
        View_Button.MinimumSize = new Size(80, 30);
        View_Button.Name = "View_Button";
        View_Button.Size = new Size(80, 30);
        View_Button.TabIndex = 0;
        View_Button.Text = "&View";
        View_Button.UseVisualStyleBackColor = true;
        View_Button.Click += View_Button_Click;
        // 
        // Refresh_Button
        // 
        Refresh_Button.AutoSize = true;
        Refresh_Button.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        Refresh_Button.Location = new Point(3, 361);
        Refresh_Button.Margin = new Padding(3, 6, 3, 3);
        Refresh_Button.MinimumSize = new Size(80, 30);
        Refresh_Button.Name = "Refresh_Button";
        Refresh_Button.Size = new Size(80, 30);
        Refresh_Button.TabIndex = 2;
        Refresh_Button.Text = "&Refresh";
        Refresh_Button.UseVisualStyleBackColor = true;
        Refresh_Button.Click += Refresh_Button_Click;
        // 
        // Search_Form
        // 
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = Close_Button;
        ClientSize = new Size(531, 397);
        Controls.Add(Main_TableLayoutPanel);
        Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
        Icon = (Icon)resources.GetObject("$this.Icon");
        MinimumSize = new Size(547, 435);
        Name = "Search_Form";
        Text = "PriraTor - Objective Search";
        Load += Search_Form_Load;
        Main_TableLayoutPanel.ResumeLayout(false);
        Main_TableLayoutPanel.PerformLayout();
        SearchCriteria_GroupBox.ResumeLayout(false);
        SearchCriteria_GroupBox.PerformLayout();
        Criteria_TableLayoutPanel.ResumeLayout(false);
        Criteria_TableLayoutPanel.PerformLayout();
        CriteriaButtons_FlowLayoutPanel.ResumeLayout(false);
        CriteriaButtons_FlowLayoutPanel.PerformLayout();
        Results_GroupBox.ResumeLayout(false);
        ((ISupportInitialize)Results_DataGridView).EndInit();
        ResultsGrid_ContextMenuStrip.ResumeLayout(false);
        Buttons_FlowLayoutPanel.ResumeLayout(false);
        Buttons_FlowLayoutPanel.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
