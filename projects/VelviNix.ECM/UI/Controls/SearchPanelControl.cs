/*
 * Shows one view's search criteria as a header bar (expand/collapse button, view name, close
 * button) above a one-column table of SearchRowControl rows. Initialise must run first, because
 * the row handlers and SetupRows use the logger and context it stores. SetupRows saves the view's
 * fields and search settings, clears the table, and builds rows either from the configured view
 * search settings (with saved values merged in) or from the saved rows alone. If neither produces
 * a row, it adds the view's first field. The add, edit and delete events from each row open a
 * chooser or remove the row, then realign label widths and reset button visibility. Criteria are
 * read back in table-row order, either as SearchRowCriteria for a query or as SavedIndexSearchRow
 * entries whose three values are joined with "||".
 */
namespace PriraTor.Connectors.VelviNix.Ecm.UI.Controls
{
    using Common;
    using Interop.LUILib;
    using Models;
    using Sdk.Client;
    using Sdk.Common;
    using Sdk.Core;
    using Settings;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Ecm.Common;
    using Ecm.Library;
    using Ecm.Library.Models;
    using Ecm.UI.Models;

    public class SearchPanelControl : UserControl
    {
        /// <summary>
        /// Starts true to match the designer state: the rows panel is visible and the button shows
        /// the Collapse icon.
        /// </summary>
        private bool _isExpanded = true;
        /// <summary>
        /// Joins a row's three values into one saved string and splits them apart again when a row
        /// is built. For example, values "a", "" and "c" are saved as "a||||c", and splitting that
        /// on "||" gives the same three entries.
        /// </summary>
        private const string SEARCH_ROW_VALUE_DELIMITER = "||";

        private IEcmClient _client;
        private ILogger _logger;
        private IContext _context;
        /// <summary>
        /// All fields of the current view. Name and caption lookups search it, and its first entry
        /// is the fallback row when nothing else is added.
        /// </summary>
        private ViewFieldInfo[] _viewFields;
        private ViewLevelInfo _viewInfo;
        /// <summary>
        /// May be null. When its Fields list has entries, it can decide which rows are built and
        /// which rows count as locked.
        /// </summary>
        private ViewSearchSettings _viewSearchSettings;
        /// <summary>
        /// When true, the configured rows are always shown and any row whose field appears in the
        /// settings loses its edit and delete buttons.
        /// </summary>
        private bool _lockDisplayFields;

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel SearchRows_TableLayoutPanel;
        private TableLayoutPanel Main_TableLayoutPanel;
        private TableLayoutPanel Header_TableLayoutPanel;
        private Label ViewName_Label;
        private Button ExpandCollapse_Button;
        private Button Close_Button;
        private ToolTip SearchPanel_ToolTip;

        public SearchPanelControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raised by the header close button; hiding or removing the panel is left to the
        /// subscribers.
        /// </summary>
        public event EventHandler CloseButtonClick;

        /// <summary>
        /// The same context object is stored both as the logger and as the context. Both must be
        /// set before SetupRows or any row event runs.
        /// </summary>
        internal void Initialise(IEcmClient client, IContext context)
        {
            _client = client;
            _logger = context;
            _context = context;
        }

        /// <summary>
        /// Holds the view last passed to SetupRows; it is null until then.
        /// </summary>
        public ViewLevelInfo ViewInfo
        {
            get
            {
                return _viewInfo;
            }
        }

        /// <summary>
        /// Always removes index 0, because each Remove shifts the remaining children down, and the
        /// loop ends when the collection is empty. Handlers are detached before Dispose so removed
        /// rows no longer call back into this panel.
        /// </summary>
        public void ClearSearchRows()
        {
            this.SuspendLayout();

            while (SearchRows_TableLayoutPanel.Controls.Count > 0)
            {
                var c = SearchRows_TableLayoutPanel.Controls[0] as SearchRowControl;
                c.AddRowClick -= SearchRowControl_AddRowClick;
                c.DeleteRowClick -= SearchRowControl_DeleteRowClick;
                c.FieldValueKeyDown -= SearchRowControl_FieldValueKeyDown;

                SearchRows_TableLayoutPanel.Controls.Remove(c);
                c.Dispose();
            }

            this.ResumeLayout();
        }

        /// <summary>
        /// Does nothing when there are no rows. Otherwise it focuses child index 0, which is the
        /// first row added.
        /// </summary>
        public void SetFocus()
        {
            // Automatically set focus on first row button
            if (SearchRows_TableLayoutPanel.Controls.Count > 0)
            {
                _logger.LogDebugMessage(LogLevel.Debug, "Focusing on first search criteria row");
                ((SearchRowControl)SearchRows_TableLayoutPanel.Controls[0]).SetFocus();
            }
        }

        public bool IsExpanded
        {
            get { return _isExpanded; }
        }

        /// <summary>
        /// The XOR is true only when the requested state differs from the current one, so a
        /// repeated call with the same value changes nothing. Layout and drawing are suspended so
        /// the visibility change and the icon swap are painted together.
        /// </summary>
        public void ExpandCollapse(bool expand)
        {
            if (expand ^ this.IsExpanded)
            {
                this.SuspendLayout();
                FormUtil.SuspendDrawing(this);

                SearchRows_TableLayoutPanel.Visible = expand;
                ExpandCollapse_Button.Image = expand ? Resources.Icons.Collapse : Resources.Icons.Expand;

                _isExpanded = expand;

                this.ResumeLayout();
                FormUtil.ResumeDrawing(this);
            }
        }

        /// <summary>
        /// Accepts an array of view ViewFieldInfo, which are used to 
        /// populate combo boxes and set adhoc search criteria
        /// </summary>
        public void SetupRows(ViewLevelInfo view_info, ViewFieldInfo[] field_array, ViewSearchSettings view_search_settings, bool lock_display_fields, IList<SavedIndexSearchRow> saved_search_rows, bool enable_close_button)
        {
            // An empty field array returns before any state is stored, so the previous view's rows
            // and settings stay in place.
            if (field_array.Length == 0)
            {
                _logger.LogDebugMessage(LogLevel.Error, "View fields parameter is null, aborting operation");
                return;
            }

            try
            {
                // These fields are stored before any row is built, because AddSearchCriteriaRow,
                // GetOrCreateFieldSearchSettings and UpdateSearchRowControlButtons read them.
                _viewInfo = view_info;
                _viewFields = field_array;
                _viewSearchSettings = view_search_settings;
                _lockDisplayFields = lock_display_fields;

                FormUtil.SuspendDrawing(this);
                this.SuspendLayout();

                ViewName_Label.Text = view_info.DisplayName;
                ExpandCollapse_Button.Image = Resources.Icons.Collapse;
                Close_Button.Enabled = enable_close_button;
                // Reopens a collapsed panel for the new view; if the panel is already expanded,
                // this call does nothing.
                ExpandCollapse(true);

                ClearSearchRows();

                // UseViewSearchSettingsFields decides whether the configured fields drive the rows
                // or the saved rows are used as they stand.
                if (this.UseViewSearchSettingsFields(saved_search_rows))
                {
                    this.AddViewSearchSettingsFieldRows(saved_search_rows);
                }
                else
                {
                    this.AddSearchRows(saved_search_rows);
                }

                // Covers the case where no row was built, for example when every saved row names a
                // field that is not in this view. The panel then still gets one empty row for the
                // view's first field.
                if (SearchRows_TableLayoutPanel.Controls.Count == 0)
                {
                    _logger.LogDebugMessage(LogLevel.Info, "Adding default search row, Field = " + this.GetViewDefaultFieldName());
                    AddSearchCriteriaRow(_viewFields[0], "");
                }

                // Alignment runs only after all rows exist, because the shared label width is the
                // maximum over every row.
                AlignSearchRowInputControls();
                UpdateSearchRowControlButtons();
            }
            catch (Exception ex)
            {
                // Errors while building rows are logged and not rethrown. The finally block still
                // resumes layout and drawing, so the panel is not left frozen.
                _logger.LogException(LogLevel.Error, ex);
            }
            finally
            {
                this.ResumeLayout();
                FormUtil.ResumeDrawing(this);
            }
        }

        /// <summary>
        /// Rows are read in table-row order. Each entry keeps the field's QueryName and view level,
        /// and AddSearchRows and AddViewSearchSettingsFieldRows later match on these to restore the
        /// row.
        /// </summary>
        public List<SavedIndexSearchRow> GetSearchRowCriteriaToSave()
        {
            var rows = new List<SavedIndexSearchRow>();

            foreach (SearchRowControl sp in this.GetSearchRowControlsByRowOrder())
            {
                var row_values = new[] { sp.SearchValue1, sp.SearchValue2, sp.SearchValue3 };
                rows.Add(new SavedIndexSearchRow
                {
                    FieldName = sp.FieldInfo.QueryName,
                    ViewLevel = sp.FieldInfo.ViewLevel,
                    Value = string.Join(SEARCH_ROW_VALUE_DELIMITER, row_values),
                });
            }

            return rows;
        }

        public SearchRowCriteria[] GetSearchRowCriteria()
        {
            // Starts empty, so a panel with no rows returns a zero-length array; each row is
            // appended in row order.
            var results = new SearchRowCriteria[0];

            foreach (SearchRowControl sp in this.GetSearchRowControlsByRowOrder())
            {
                var search_row = new SearchRowCriteria();
                search_row.FieldInfo = sp.FieldInfo;
                search_row.SearchSettings = sp.SearchSettings;
                search_row.SearchValue1 = sp.SearchValue1;
                search_row.SearchValue2 = sp.SearchValue2;
                search_row.SearchValue3 = sp.SearchValue3;
                search_row.AndSearch = sp.AndSearch;

                ArrayUtil.Append(ref results, search_row);
            }

            return results;
        }

        private string[] GetCurrentSearchFieldNames()
        {
            // Returns the query name of every row, in child order; the add and edit choosers use
            // it to filter out fields already shown.
            return SearchRows_TableLayoutPanel.Controls.Cast<SearchRowControl>().Select(x => x.FieldInfo.QueryName).ToArray();
        }

        /// <summary>
        /// Create a search row for the field and add it to the search rows,
        /// at the given row if one is specified
        /// </summary>
        private void AddSearchCriteriaRow(ViewFieldInfo field_info, string field_value, int insert_at_row = -1)
        {
            // A null field is the only failure that escapes this method; everything inside the try
            // is logged instead.
            if (field_info == null)
            {
                throw new ArgumentNullException("field_info", "Parameter is mandatory");
            }

            SearchRows_TableLayoutPanel.SuspendLayout();
            // AddRows lets the table create new rows once the single row set up in the designer is
            // used.
            SearchRows_TableLayoutPanel.GrowStyle = TableLayoutPanelGrowStyle.AddRows;

            try
            {
                // Settings are resolved before the row is built. Placeholders in the value are
                // replaced through the context, a null result becomes "", and the text is split on
                // the delimiter, so "" gives one empty value.
                var field_search_settings = this.GetOrCreateFieldSearchSettings(field_info);
                var enriched_field_value = _context.ReplacePlaceholders(field_value);
                var values = (enriched_field_value ?? "").Split(new [] { SEARCH_ROW_VALUE_DELIMITER }, StringSplitOptions.None);

                var s = new SearchRowControl();
                s.SuspendLayout();
                s.SetupRow(field_info, field_search_settings, values);
                s.Dock = DockStyle.Fill;
                s.AutoSize = true;
                s.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                s.Margin = new Padding(0);
                s.ResumeLayout();

                // Edit and delete start hidden; callers run UpdateSearchRowControlButtons after
                // adding rows to set the real visibility by position.
                s.DeleteButtonVisible = false;
                s.EditButtonVisible = false;

                s.EditButtonVisible = false;
                s.AddRowClick += SearchRowControl_AddRowClick;
                s.EditRowClick += SearchRowControl_EditRowClick;
                s.DeleteRowClick += SearchRowControl_DeleteRowClick;
                s.FieldValueKeyDown += SearchRowControl_FieldValueKeyDown;

                // -1 appends the row at the next free cell. Any other value places it in column 0
                // at that row, which lets an edit keep the replacement row where the old one was.
                if (insert_at_row == -1)
                {
                    SearchRows_TableLayoutPanel.Controls.Add(s);
                }
                else
                {
                    SearchRows_TableLayoutPanel.Controls.Add(s, 0, insert_at_row);
                }
            }
            catch (Exception ex)
            {
                // Failures while building the row are logged, and the table's layout is still
                // resumed below.
                _logger.LogException(LogLevel.Error, ex);
            }

            SearchRows_TableLayoutPanel.ResumeLayout();
        }

        /// <summary>
        /// Looks for settings matching the field's QueryName first, then its FieldName, at the
        /// field's view level. If neither matches, or there are no settings, a plain text-box
        /// setting is built from the field's query name and caption; it is not added to
        /// _viewSearchSettings.
        /// </summary>
        private FieldSearchSettings GetOrCreateFieldSearchSettings(ViewFieldInfo field_info)
        {
            // Lookup Field by name in view search settings first
            var settings = _viewSearchSettings?.FindFieldByNameAndLevel(field_info.QueryName, field_info.ViewLevel) ?? _viewSearchSettings?.FindFieldByNameAndLevel(field_info.FieldName, field_info.ViewLevel);
            if (settings != null)
            {
                // Found field in search settings, use that to setup row input
                return settings;
            }

            // Create new field search settings based on the view field info
            return new FieldSearchSettings(field_info.QueryName)
            {
                DisplayName = field_info.Caption,
                ViewLevel = field_info.ViewLevel,
                InputType = FieldInputTypes.TextBox,
                ComparisonType = FieldComparisonTypes.Default,
                AdditionalQueryFields = null,
            };
        }

        /// <summary>
        /// Filters out view fields whose FieldName appears among the current rows' query names,
        /// then returns captions for the chooser.
        /// </summary>
        private string[] GetAvailableFieldCaptions()
        {
            var current_fields = GetCurrentSearchFieldNames();

            return _viewFields
                .Where(field => !current_fields.Contains(field.FieldName))
                .Select(field => field.Caption)
                .ToArray();
        }

        /// <summary>
        /// Replaces the clicked row with a row for another field at the same table position. If the
        /// user cancels the chooser, the panel is unchanged.
        /// </summary>
        private void SearchRowControl_EditRowClick(object sender, EventArgs e)
        {
            FormUtil.SuspendDrawing(this);
            this.SuspendLayout();

            try
            {
                var available_fields = GetAvailableFieldCaptions();

                _logger.LogDebugMessage(LogLevel.Info, "Prompting user to select field to change to");

                string selected_field_caption;
                if (_context.FormTools.ShowChooseFromListForm("Change To Field", "", available_fields, "", out selected_field_caption, null, this) == ActionResult.OK)
                {
                    // Delete this row
                    var search_row_position = SearchRows_TableLayoutPanel.GetPositionFromControl((Control)sender);
                    SearchRows_TableLayoutPanel.Controls.Remove((Control)sender);

                    // The chosen caption is mapped back to a field by a case-insensitive match; if
                    // captions repeat, the first match wins.
                    var field_info = GetViewFieldInfoByCaption(_viewFields, selected_field_caption);
                    AddSearchCriteriaRow(field_info, "", search_row_position.Row);

                    AlignSearchRowInputControls();
                    UpdateSearchRowControlButtons();
                }
            }
            catch (Exception ex)
            {
                _logger.LogException(LogLevel.Error, ex);
            }

            this.ResumeLayout();
            FormUtil.ResumeDrawing(this);
        }

        /// <summary>
        /// Appends the chosen field as a new last row. The button update then moves the add button
        /// to that row.
        /// </summary>
        private void SearchRowControl_AddRowClick(object sender, EventArgs e)
        {
            FormUtil.SuspendDrawing(this);
            this.SuspendLayout();

            try
            {
                var available_fields = GetAvailableFieldCaptions();

                _logger.LogDebugMessage(LogLevel.Info, "Prompting user for search field");

                string selected_field_caption;
                if (_context.FormTools.ShowChooseFromListForm("Add Search Field", "", available_fields, "", out selected_field_caption, null, this) == ActionResult.OK)
                {
                    var field_info = GetViewFieldInfoByCaption(_viewFields, selected_field_caption);
                    AddSearchCriteriaRow(field_info, "", -1);

                    AlignSearchRowInputControls();
                    UpdateSearchRowControlButtons();
                }
            }
            catch (Exception ex)
            {
                _logger.LogException(LogLevel.Error, ex);
            }

            this.ResumeLayout();
            FormUtil.ResumeDrawing(this);
        }

        /// <summary>
        /// Events from a row that is no longer in the table are ignored.
        /// </summary>
        private void SearchRowControl_DeleteRowClick(object sender, EventArgs e)
        {
            FormUtil.SuspendDrawing(this);
            SuspendLayout();

            if (SearchRows_TableLayoutPanel.Controls.Contains((Control)sender))
            {
                SearchRows_TableLayoutPanel.Controls.Remove((Control)sender);
                AlignSearchRowInputControls();
                UpdateSearchRowControlButtons();
            }

            ResumeLayout();
            FormUtil.ResumeDrawing(this);
        }

        private SearchRowControl GetSearchCriteriaRow(int row_index)
        {
            // Out-of-range indexes return null, so Up on the first row and Down on the last row do
            // nothing.
            if (SearchRows_TableLayoutPanel.Controls.Count > 0 && row_index >= 0 && row_index < SearchRows_TableLayoutPanel.Controls.Count)
            {
                return SearchRows_TableLayoutPanel.Controls[row_index] as SearchRowControl;
            }
            else
            {
                return null;
            }
        }

        private bool UseViewSearchSettingsFields(IList<SavedIndexSearchRow> saved_search_rows)
        {
            saved_search_rows = saved_search_rows.NonNull();

            // Returns true only when the settings have at least one field and either locking is on
            // or there are no saved rows. For example, with 2 configured fields, 3 saved rows and
            // no locking, it returns false and the saved rows are used as they stand.
            if (_viewSearchSettings != null && _viewSearchSettings.Fields != null && _viewSearchSettings.Fields.Any())
            {
                if (_lockDisplayFields || saved_search_rows.Count() == 0)
                {
                    // No saved seraches, or lock display fields has been asked for so use view search settings to display criteria row.
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Adds saved rows in their saved order with their stored values. Rows whose field and
        /// level are not found in the view are skipped without a log entry.
        /// </summary>
        private void AddSearchRows(IList<SavedIndexSearchRow> saved_search_rows)
        {
            if (saved_search_rows == null)
            {
                return;
            }

            foreach (var row in saved_search_rows)
            {
                if (ViewFieldInfoExists(_viewFields, row.FieldName, row.ViewLevel))
                {
                    _logger.LogDebugMessage(LogLevel.Info, $"Adding saved search row: Field='{row.FieldName}', ViewLevel={row.ViewLevel} Value='{row.Value}'");
                    AddSearchCriteriaRow(GetViewFieldInfoByName(_viewFields, row.FieldName, row.ViewLevel), row.Value);
                }
            }
        }

        private void AddViewSearchSettingsFieldRows(IList<SavedIndexSearchRow> saved_search_rows)
        {
            // Configured fields are added first, in settings order, followed by any saved fields
            // that are still missing.
            saved_search_rows = saved_search_rows.NonNull();

            if (_viewSearchSettings != null && _viewSearchSettings.Fields.Count > 0)
            {
                foreach (var field_settings in _viewSearchSettings.Fields)
                {
                    var field_info = GetViewFieldInfoByName(_viewFields, field_settings.FieldName, field_settings.ViewLevel);

                    if (field_info == null)
                    {
                        _logger.LogDebugMessage(LogLevel.Warning, "View field '" + field_settings.FieldName + "' does not exist");
                        continue;
                    }
                    var default_value = field_settings.DefaultValue;
                    // A saved row matches when its name equals the field's QueryName or FieldName
                    // (ignoring case) at the same level. Its value then replaces the configured
                    // DefaultValue.
                    var search_criteria_row = saved_search_rows.FirstOrDefault(
                        r => (
                            string.Equals(r.FieldName, field_info.QueryName, StringComparison.CurrentCultureIgnoreCase) ||
                            string.Equals(r.FieldName, field_info.FieldName, StringComparison.CurrentCultureIgnoreCase)
                            ) && r.ViewLevel == field_info.ViewLevel
                    );

                    if (search_criteria_row != null)
                    {
                        default_value = search_criteria_row.Value;
                    }

                    _logger.LogDebugMessage(LogLevel.Info, $"Adding configured search row: Field='{field_settings.FieldName}' ViewLevel={field_settings.ViewLevel} Value='{default_value}'");
                    this.AddSearchCriteriaRow(field_info, default_value);
                }

                // Add additional search fields specified by the user
                foreach (var r in saved_search_rows)
                {
                    var field_info = GetViewFieldInfoByName(_viewFields, r.FieldName, r.ViewLevel);

                    if (field_info == null)
                    {
                        _logger.LogDebugMessage(LogLevel.Warning, $"View field {r.FieldName} does not exist. ViewLevel={r.ViewLevel}");
                        continue;
                    }

                    // Compared by reference. Both sides come from _viewFields, so a field already
                    // added as a configured row is the same array entry and is not added twice.
                    if (!SearchRows_TableLayoutPanel.Controls.OfType<SearchRowControl>().Any(c => c.FieldInfo == field_info))
                    {
                        _logger.LogDebugMessage(LogLevel.Info, $"Adding custom search row: Field='{r.FieldName}' ViewLevel={r.ViewLevel} Value='{r.Value}'");
                        this.AddSearchCriteriaRow(field_info, r.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Calculate the width of all criteria label controls, based upon the text within
        /// </summary>
        private int CalculateWidthForSearchRowLabels()
        {
            // The label width is at least 50 pixels, otherwise the widest measured name plus 10.
            // For example, names measuring 38 and 72 pixels give max(50, 48, 82) = 82.
            int minumum_label_width = 50;

            int max_label_width = minumum_label_width;
            foreach (SearchRowControl control in SearchRows_TableLayoutPanel.Controls)
            {
                Size size = TextRenderer.MeasureText(control.DisplayName, control.Font);
                max_label_width = Math.Max(max_label_width, size.Width + 10);
            }

            return max_label_width;
        }

        private void AlignSearchRowInputControls()
        {
            // Every row gets the same label column width, so the input controls line up in one
            // column.
            var lbl_width = CalculateWidthForSearchRowLabels();
            foreach (SearchRowControl control in SearchRows_TableLayoutPanel.Controls)
            {
                control.LabelColumnWidth = lbl_width;
            }
        }

        /// <summary>
        /// Only the last row by table order shows the add button, and the first row never shows
        /// delete. For example, with three unlocked rows, row 0 shows edit, row 1 shows edit and
        /// delete, and row 2 shows edit, delete and add.
        /// </summary>
        private void UpdateSearchRowControlButtons()
        {
            var controls = this.GetSearchRowControlsByRowOrder();

            for (var row_index = 0; row_index < controls.Length; row_index++)
            {
                SearchRowControl c = controls[row_index];
                c.AddButtonVisible = (row_index == (controls.Length - 1));

                // If displaying the search criteria configured in the view search settings,
                // and lock display fields has been specified to lock these display fields,
                // show only the add button.
                if (_lockDisplayFields)
                {
                    // When locking is on, a row whose field appears in the settings cannot be
                    // edited or deleted.
                    c.DeleteButtonVisible = (row_index > 0) && !IsSearchRowLocked(c.FieldInfo, _viewSearchSettings);
                    c.EditButtonVisible = !IsSearchRowLocked(c.FieldInfo, _viewSearchSettings);
                }
                else
                {
                    c.DeleteButtonVisible = (row_index > 0);
                    c.EditButtonVisible = true;
                }
            }
        }

        /// <summary>
        /// Rows are sorted by table row rather than child index, because an edit inserts its
        /// replacement at a chosen row.
        /// </summary>
        private SearchRowControl[] GetSearchRowControlsByRowOrder()
        {
            return SearchRows_TableLayoutPanel.Controls
                .OfType<SearchRowControl>()
                .OrderBy(x => SearchRows_TableLayoutPanel.GetPositionFromControl(x).Row)
                .ToArray();
        }

        /// <summary>
        /// Used only for the log message when the fallback row is added. It returns null when there
        /// are neither settings fields nor view fields.
        /// </summary>
        private string GetViewDefaultFieldName()
        {
            if (_viewSearchSettings != null && _viewSearchSettings.Fields.Count > 0)
            {
                return _viewSearchSettings.Fields[0].FieldName;
            }
            else if (_viewFields.Length > 0)
            {
                return _viewFields[0].FieldName;
            }

            return null;
        }

        /// <summary>
        /// Up and Down move focus to the neighbouring row by child index. Any other key is passed
        /// to the base key-down handling.
        /// </summary>
        private void SearchRowControl_FieldValueKeyDown(object sender, KeyEventArgs e)
        {
            var control = sender as SearchRowControl;

            if (e.KeyCode == Keys.Down)
            {
                if (SearchRows_TableLayoutPanel.Controls.Contains(control))
                {
                    var index = SearchRows_TableLayoutPanel.Controls.GetChildIndex(control);
                    var row = GetSearchCriteriaRow(index + 1);

                    if (row != null)
                    {
                        row.Focus();
                    }
                }
            }
            else if (e.KeyCode == Keys.Up)
            {
                if (SearchRows_TableLayoutPanel.Controls.Contains(control))
                {
                    var index = SearchRows_TableLayoutPanel.Controls.GetChildIndex(control);
                    var row = GetSearchCriteriaRow(index - 1);

                    if (row != null)
                    {
                        row.Focus();
                    }
                }
            }
            else
            {
                base.OnKeyDown(e);
            }
        }

        /// <summary>
        /// Determine if a search row has been defined as locked in the view search settings
        /// </summary>
        private static bool IsSearchRowLocked(ViewFieldInfo field_info, ViewSearchSettings view_search_settings)
        {
            // A row counts as locked when the settings contain its field by QueryName or by
            // FieldName at its level. With null settings, no row is locked.
            if (view_search_settings != null)
            {
                var q_field = view_search_settings.FindFieldByNameAndLevel(field_info.QueryName, field_info.ViewLevel);
                if (q_field != null)
                    return true;

                var f_field = view_search_settings.FindFieldByNameAndLevel(field_info.FieldName, field_info.ViewLevel);
                if (f_field != null)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the ViewFieldInfo of the ViewField where the query or field name matches the field_name
        /// </summary>
        private static ViewFieldInfo GetViewFieldInfoByName(ViewFieldInfo[] field_array, string field_name, int? view_level)
        {
            if (field_array.Length == 0)
            {
                return null;
            }

            // Matches QueryName first and then FieldName, both ignoring case. A null view level
            // matches any level, so a saved name equal only to a field's FieldName is still found
            // on the second pass.
            var view_field_info = field_array.FirstOrDefault(field => field.QueryName.Equals(field_name, StringComparison.CurrentCultureIgnoreCase) && ((!view_level.HasValue) || (field.ViewLevel == view_level.Value)));
            if (view_field_info == null)
                view_field_info = field_array.FirstOrDefault(field => field.FieldName.Equals(field_name, StringComparison.CurrentCultureIgnoreCase) && ((!view_level.HasValue) || (field.ViewLevel == view_level.Value)));
            return view_field_info;
        }

        /// <summary>
        /// Returns the ViewFieldInfo of the ViewField where the caption matches the field_caption
        /// </summary>
        private static ViewFieldInfo GetViewFieldInfoByCaption(ViewFieldInfo[] field_array, string field_caption)
        {
            if (field_array.Length == 0)
            {
                return null;
            }

            // Returns the first field whose caption matches, ignoring case, or null if none
            // matches.
            return field_array.FirstOrDefault(view => view.Caption.Equals(field_caption, StringComparison.CurrentCultureIgnoreCase));
        }

        /// <summary>
        /// Returns true if the ViewField name exists in the passed array of ViewFields
        /// </summary>
        private static bool ViewFieldInfoExists(ViewFieldInfo[] field_array, string field_name, int? view_level)
        {
            return GetViewFieldInfoByName(field_array, field_name, view_level) != null;
        }

        private void ExpandCollapse_Button_Click(object sender, EventArgs e)
        {
            // Toggles the state; ExpandCollapse updates the icon and the visibility of the rows
            // panel.
            this.ExpandCollapse(!IsExpanded);
        }

        private void Close_Button_Click(object sender, EventArgs e)
        {
            if (CloseButtonClick != null)
            {
                CloseButtonClick(this, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container owns the tooltip, so disposing it releases the tooltip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The main table is docked at the top and holds an auto-height header
        /// row above the rows panel. The header has three columns: the expand button, the view name
        /// in a percent-width column, and the close button.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SearchRows_TableLayoutPanel = new TableLayoutPanel();
            this.Main_TableLayoutPanel = new TableLayoutPanel();
            this.Header_TableLayoutPanel = new TableLayoutPanel();
            this.Close_Button = new Button();
            this.ViewName_Label = new Label();
            this.ExpandCollapse_Button = new Button();
            this.SearchPanel_ToolTip = new ToolTip(this.components);
            this.Main_TableLayoutPanel.SuspendLayout();
            this.Header_TableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // SearchRows_TableLayoutPanel
            // 
            this.SearchRows_TableLayoutPanel.AutoSize = true;
            this.SearchRows_TableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.SearchRows_TableLayoutPanel.BackColor = Color.Transparent;
            this.SearchRows_TableLayoutPanel.ColumnCount = 1;
            this.SearchRows_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.SearchRows_TableLayoutPanel.Dock = DockStyle.Fill;
            this.SearchRows_TableLayoutPanel.Location = new Point(4, 28);
            this.SearchRows_TableLayoutPanel.MinimumSize = new Size(0, 30);
            this.SearchRows_TableLayoutPanel.Name = "SearchRows_TableLayoutPanel";
            this.SearchRows_TableLayoutPanel.RowCount = 1;
            this.SearchRows_TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.SearchRows_TableLayoutPanel.Size = new Size(583, 30);
            this.SearchRows_TableLayoutPanel.TabIndex = 1;
            // 
            // Main_TableLayoutPanel
            // 
            this.Main_TableLayoutPanel.AutoSize = true;
            this.Main_TableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Main_TableLayoutPanel.BackColor = Color.White;
            this.Main_TableLayoutPanel.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.Main_TableLayoutPanel.ColumnCount = 1;
            this.Main_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.Main_TableLayoutPanel.Controls.Add(this.SearchRows_TableLayoutPanel, 0, 1);
            this.Main_TableLayoutPanel.Controls.Add(this.Header_TableLayoutPanel, 0, 0);
            this.Main_TableLayoutPanel.Dock = DockStyle.Top;
            this.Main_TableLayoutPanel.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Main_TableLayoutPanel.Location = new Point(0, 0);
            this.Main_TableLayoutPanel.Name = "Main_TableLayoutPanel";
            this.Main_TableLayoutPanel.RowCount = 2;
            this.Main_TableLayoutPanel.RowStyles.Add(new RowStyle());
            this.Main_TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.Main_TableLayoutPanel.Size = new Size(591, 62);
            this.Main_TableLayoutPanel.TabIndex = 2;
            // 
            // Header_TableLayoutPanel
            // 
            this.Header_TableLayoutPanel.AutoSize = true;
            this.Header_TableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Header_TableLayoutPanel.BackColor = Color.FromArgb(150, 180, 255);
            this.Header_TableLayoutPanel.ColumnCount = 3;
            this.Header_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.Header_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.Header_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.Header_TableLayoutPanel.Controls.Add(this.ExpandCollapse_Button, 0, 0);
            this.Header_TableLayoutPanel.Controls.Add(this.Close_Button, 2, 0);
            this.Header_TableLayoutPanel.Controls.Add(this.ViewName_Label, 1, 0);
            this.Header_TableLayoutPanel.Dock = DockStyle.Fill;
            this.Header_TableLayoutPanel.Location = new Point(1, 1);
            this.Header_TableLayoutPanel.Margin = new Padding(0);
            this.Header_TableLayoutPanel.Name = "Header_TableLayoutPanel";
            this.Header_TableLayoutPanel.RowCount = 1;
            this.Header_TableLayoutPanel.RowStyles.Add(new RowStyle());
            this.Header_TableLayoutPanel.Size = new Size(589, 23);
            this.Header_TableLayoutPanel.TabIndex = 2;
            // 
            // Close_Button
            // 
            this.Close_Button.AutoSize = true;
            this.Close_Button.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Close_Button.Cursor = Cursors.Hand;
            this.Close_Button.FlatAppearance.BorderSize = 0;
            this.Close_Button.FlatStyle = FlatStyle.Flat;
            this.Close_Button.Image = Resources.Icons.Remove;
            this.Close_Button.Location = new Point(567, 0);
            this.Close_Button.Margin = new Padding(0);
            this.Close_Button.MinimumSize = new Size(16, 16);
            this.Close_Button.Name = "Close_Button";
            this.Close_Button.Size = new Size(22, 22);
            this.Close_Button.TabIndex = 9;
            this.Close_Button.TabStop = false;
            this.Close_Button.UseVisualStyleBackColor = true;
            this.Close_Button.Click += new EventHandler(this.Close_Button_Click);
            // 
            // ViewName_Label
            // 
            this.ViewName_Label.Anchor = AnchorStyles.Left;
            this.ViewName_Label.AutoSize = true;
            this.ViewName_Label.BackColor = Color.Transparent;
            this.ViewName_Label.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ViewName_Label.Location = new Point(26, 5);
            this.ViewName_Label.Margin = new Padding(3, 0, 0, 0);
            this.ViewName_Label.Name = "ViewName_Label";
            this.ViewName_Label.Size = new Size(64, 13);
            this.ViewName_Label.TabIndex = 7;
            this.ViewName_Label.Text = "View Name";
            this.ViewName_Label.TextAlign = ContentAlignment.BottomLeft;
            // 
            // ExpandCollapse_Button
            // 
            this.ExpandCollapse_Button.Anchor = AnchorStyles.None;
            this.ExpandCollapse_Button.AutoSize = true;
            this.ExpandCollapse_Button.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ExpandCollapse_Button.Cursor = Cursors.Hand;
            this.ExpandCollapse_Button.FlatAppearance.BorderSize = 0;
            this.ExpandCollapse_Button.FlatStyle = FlatStyle.Flat;
            this.ExpandCollapse_Button.Image = Resources.Icons.Collapse;
            this.ExpandCollapse_Button.Location = new Point(0, 0);
            this.ExpandCollapse_Button.Margin = new Padding(0);
            this.ExpandCollapse_Button.MinimumSize = new Size(16, 16);
            this.ExpandCollapse_Button.Name = "ExpandCollapse_Button";
            this.ExpandCollapse_Button.Size = new Size(23, 23);
            this.ExpandCollapse_Button.TabIndex = 8;
            this.ExpandCollapse_Button.TabStop = false;
            this.SearchPanel_ToolTip.SetToolTip(this.ExpandCollapse_Button, "Expand/Collapse Item");
            this.ExpandCollapse_Button.UseVisualStyleBackColor = true;
            this.ExpandCollapse_Button.Click += new EventHandler(this.ExpandCollapse_Button_Click);
            // 
            // SearchPanelControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.Main_TableLayoutPanel);
            this.MinimumSize = new Size(200, 20);
            this.Name = "SearchPanelControl";
            this.Size = new Size(591, 68);
            this.Main_TableLayoutPanel.ResumeLayout(false);
            this.Main_TableLayoutPanel.PerformLayout();
            this.Header_TableLayoutPanel.ResumeLayout(false);
            this.Header_TableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
