/*
 * A modal search over one ECM view, returning picked index strings. The custom ShowDialog loads
 * the views, applies the options set beforehand and selects the starting view; the selection
 * change calls ShowView, which builds the criteria rows. Search turns those rows into a
 * SearchQuery, runs it, and flattens the returned index tree into _found, whose order matches the
 * rows of the results list one to one. When the form closes with OK, Accept writes
 * SelectedIndexes, DefaultViewName and SavedSearchRows for the caller to read. The option
 * properties must be set before ShowDialog, because it reads them only once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.Connectors.VelviNix.Ecm.Common;
using PriraTor.Connectors.VelviNix.Ecm.Library;
using PriraTor.Connectors.VelviNix.Ecm.Library.Models;
using PriraTor.Connectors.VelviNix.Ecm.Settings;
using PriraTor.Connectors.VelviNix.Ecm.UI.Controls;
using PriraTor.Connectors.VelviNix.Ecm.UI.Models;

namespace PriraTor.Connectors.VelviNix.Ecm.UI.Forms
{
    /// <summary>
    /// Searches a view (those of the search profile, else all the server's) with a search panel of criteria rows and
    /// lets the user pick one index, or several with AllowMultiSelect. Picked indexes come back as index strings
    /// ("Description -obj$ID view/12/34"); the view and rows searched are kept for the next search.
    /// </summary>
    public class SearchIndexes_Form : Form
    {
        private readonly IEcmClient _client;
        private readonly IContext _context;
        private readonly ComboBox _view = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 250 };
        private readonly Button _addNewIndex = new Button { Text = "Add New Index", AutoSize = true };
        private readonly SearchPanelControl _searchPanel = new SearchPanelControl { Dock = DockStyle.Top, AutoSize = true };
        private readonly ListView _results = new ListView { View = View.Details, FullRowSelect = true, HideSelection = false, Dock = DockStyle.Fill };
        /// <summary>
        /// Extended selection lets Remove take out several entries at once.
        /// </summary>
        private readonly ListBox _selected = new ListBox { Dock = DockStyle.Bottom, Height = 90, SelectionMode = SelectionMode.MultiExtended };
        private readonly FlowLayoutPanel _selectButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
        private SearchFormProfile _profile;
        /// <summary>
        /// Every result in display order, each parent before its sub items; row i of the results
        /// list is _found[i], which SelectedResults relies on.
        /// </summary>
        private List<IndexInfo> _found = new List<IndexInfo>();

        public SearchIndexes_Form(IEcmClient client, IContext context)
        {
            _client = client;
            _context = context;
            _searchPanel.Initialise(client, context);
            Text = "Search Indexes";
            StartPosition = FormStartPosition.CenterParent;
            Width = 700;
            Height = 600;

            var search = new Button { Text = "Search", AutoSize = true };
            var add = new Button { Text = "Add Selected", AutoSize = true };
            var remove = new Button { Text = "Remove", AutoSize = true };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var top = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            top.Controls.AddRange(new Control[] { new Label { Text = "View", AutoSize = true }, _view, _addNewIndex, search });
            _selectButtons.Controls.AddRange(new Control[] { add, remove });
            var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Bottom, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            _results.Columns.Add("Description", 300);
            _results.Columns.Add("Index", 200);
            // Docking runs from the last control added. The top bar therefore sits above the
            // search panel, and the OK/Cancel row sits at the bottom with the selected list and
            // then its buttons above it; the results list fills the rest.
            Controls.AddRange(new Control[] { _results, _selectButtons, _selected, buttons, _searchPanel, top });

            // Also fires when ShowDialog sets the starting view, so the criteria rows are built
            // before the form appears.
            _view.SelectedIndexChanged += (_, __) => ShowView();
            search.Click += (_, __) => Search();
            // Asks the client to show the current view in the web browser in AddChild mode;
            // nothing on this form changes.
            _addNewIndex.Click += (_, __) => _client.ShowIndexInWebBrowser(ViewName, IndexBrowseModes.AddChild);
            // Adds only the highlighted results whose index strings are not already in the
            // selected list.
            add.Click += (_, __) => _selected.Items.AddRange(SelectedResults().Where(s => !_selected.Items.Contains(s)).ToArray());
            // The entries to remove are collected with ToList first, because removing items while
            // enumerating Items would change the collection.
            remove.Click += (_, __) => _selected.Items.Cast<string>().Where((s, i) => _selected.GetSelected(i)).ToList().ForEach(_selected.Items.Remove);
            // Accept runs only when the form closes with OK. Cancel leaves SelectedIndexes null
            // and keeps the view and rows the caller passed in.
            FormClosing += (_, e) => { if (DialogResult == DialogResult.OK) Accept(); };
            // Enter runs a search rather than accepting the form.
            AcceptButton = search;
            CancelButton = cancel;
        }

        public bool AllowMultiSelect { get; set; }

        public bool DisableViewCombo { get; set; }

        public bool DisableAddNewIndex { get; set; }

        /// <summary>The view shown first, and after OK the view searched.</summary>
        public string DefaultViewName { get; set; }

        /// <summary>The rows shown first for the default view, and after OK the rows searched.</summary>
        public List<SavedIndexSearchRow> SavedSearchRows { get; set; }

        public string[] SelectedIndexes { get; private set; }

        /// <summary>
        /// Null when no view is selected.
        /// </summary>
        private string ViewName => (_view.SelectedItem as ViewItem)?.Info.ViewName;

        /// <summary>
        /// If the views can't be fetched, this returns Cancel without showing the form. When the
        /// context provides a window manager and form_position is given, the manager shows the
        /// dialog; otherwise the standard ShowDialog(owner) does. selected_indexes prefills the
        /// selected list.
        /// </summary>
        public DialogResult ShowDialog(string[] selected_indexes, SearchFormProfile profile, bool is_named_profile, IWin32Window owner, ISetting form_position)
        {
            _profile = profile;
            var views = _client.GetViews(true);
            if (!views.Success)
            {
                _context.LogUserErrorMessage(views.ErrorMessage);
                return DialogResult.Cancel;
            }

            // The profile's views in its order (a view the server does not list by name shows its own name).
            var items = profile?.Views == null
                ? views.Value.Select(v => new ViewItem(v))
                : profile.Views.Select(p => new ViewItem(views.Value.FirstOrDefault(v => string.Equals(v.ViewName, p.Name, StringComparison.CurrentCultureIgnoreCase)) ?? new ViewLevelInfo { ViewName = p.Name, DisplayName = p.Name }));
            _view.Items.AddRange(items.ToArray());
            _view.Enabled = !DisableViewCombo;
            _addNewIndex.Visible = !DisableAddNewIndex;
            // The selected list and its Add/Remove buttons appear only in multi-select mode; in
            // single-select mode, only the highlighted results are returned.
            _selected.Visible = _selectButtons.Visible = AllowMultiSelect;
            _results.MultiSelect = AllowMultiSelect;
            _selected.Items.AddRange((selected_indexes ?? new string[0]).Cast<object>().ToArray());
            // The default view is matched by name, ignoring case. With no match, or no
            // DefaultViewName, the first view is selected. Setting the selection runs ShowView.
            _view.SelectedItem = _view.Items.Cast<ViewItem>().FirstOrDefault(v => string.Equals(v.Info.ViewName, DefaultViewName, StringComparison.CurrentCultureIgnoreCase)) ?? _view.Items.Cast<object>().FirstOrDefault();

            var window_manager = _context.GetService<IWindowManager>();
            return window_manager != null && form_position != null
                ? window_manager.ShowDialog(this, form_position, owner?.Handle)
                : ShowDialog(owner);
        }

        private void ShowView()
        {
            var view = ((ViewItem)_view.SelectedItem).Info;
            var fields = _client.GetViewFields(view.ViewName);
            if (!fields.Success)
            {
                _context.LogUserErrorMessage(fields.ErrorMessage);
                return;
            }

            // This view's entry in the profile, or null when there is no profile or the view isn't
            // in it; locking is then not allowed.
            var view_settings = _profile?.Views?.FirstOrDefault(v => string.Equals(v.Name, view.ViewName, StringComparison.CurrentCultureIgnoreCase));
            // Saved rows apply only to the default view, so switching to another view starts
            // without them.
            var saved_rows = string.Equals(view.ViewName, DefaultViewName, StringComparison.CurrentCultureIgnoreCase) ? SavedSearchRows : null;
            _searchPanel.SetupRows(view, fields.Value.ToArray(), view_settings, view_settings?.AllowLock ?? false, saved_rows, enable_close_button: false);
            // Results from the previous view are removed from the list.
            _results.Items.Clear();
        }

        /// <summary>
        /// Each row with a value is a condition ("between" two: ge and le), and-ed or or-ed as the row says; the
        /// field's additional query fields are or-ed with the same value.
        /// </summary>
        private void Search()
        {
            var query = new SearchQuery { ViewName = ViewName };
            // Rows without a first value are skipped entirely, including between rows.
            foreach (var row in _searchPanel.GetSearchRowCriteria().Where(r => !string.IsNullOrEmpty(r.SearchValue1)))
            {
                // The main query field comes first, then any additional fields. For example,
                // QueryName A with extra field B gives A, then B.
                var fields = new[] { row.FieldInfo.QueryName }.Concat(row.SearchSettings.AdditionalQueryFields ?? new string[0]);
                foreach (var (field, i) in fields.Select((f, i) => (f, i)))
                {
                    // Only the first field carries the row's And flag; the extra fields get And
                    // false. So a row on A with extra field B and value x gives A with the row's
                    // flag, then B with false.
                    var and = i == 0 ? row.AndSearch : false;
                    // A between row becomes two conditions: for example, 1 to 10 gives field ge 1
                    // and field le 10.
                    if (row.SearchValue3 == "between")
                    {
                        query.Conditions.Add(new SearchCondition { FieldName = field, Operator = "ge", Value = row.SearchValue1, And = and });
                        query.Conditions.Add(new SearchCondition { FieldName = field, Operator = "le", Value = row.SearchValue2 });
                    }
                    else
                    {
                        query.Conditions.Add(new SearchCondition { FieldName = field, Operator = row.SearchValue3, Value = row.SearchValue1, And = and });
                    }
                }
            }

            Cursor = Cursors.WaitCursor;
            var result = _client.SearchView(query);
            Cursor = Cursors.Default;
            if (!result.Success)
            {
                _context.LogUserErrorMessage(result.ErrorMessage);
                return;
            }

            // Sub items are flattened depth first, each parent before its children, so a result
            // with two children gives three rows.
            _found = result.Value.SelectMany(Flatten).ToList();
            _results.Items.Clear();
            // The indent is two spaces for each level below 1: level 3 gets four spaces before its
            // description. The second column shows the Url.
            _results.Items.AddRange(_found.Select(i => new ListViewItem(new[] { new string(' ', (i.Level - 1) * 2) + i.Description, i.Url })).ToArray());
        }

        private static IEnumerable<IndexInfo> Flatten(IndexInfo index)
        {
            return new[] { index }.Concat(index.SubItems.SelectMany(Flatten));
        }

        private IEnumerable<string> SelectedResults()
        {
            // Maps the selected row numbers back to _found by position and formats each result as
            // an index string.
            return _results.SelectedIndices.Cast<int>().Select(i => Utilities.ToDocumentIndexString(_found[i]));
        }

        private void Accept()
        {
            // In multi-select mode, the result is the selected list plus the highlighted results,
            // with Union dropping duplicates. In single-select mode, it is only the highlighted
            // results, which may be none.
            SelectedIndexes = AllowMultiSelect ? _selected.Items.Cast<string>().Union(SelectedResults()).ToArray() : SelectedResults().ToArray();
            DefaultViewName = ViewName;
            SavedSearchRows = _searchPanel.GetSearchRowCriteriaToSave();
        }

        private sealed class ViewItem
        {
            public ViewItem(ViewLevelInfo info)
            {
                Info = info;
            }

            public ViewLevelInfo Info { get; }

            /// <summary>
            /// The combo box shows the view's DisplayName.
            /// </summary>
            public override string ToString() => Info.DisplayName;
        }
    }
}
