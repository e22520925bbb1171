/*
 * A modal dialog that searches the server for objects of one type by a single field condition and
 * returns the ids and names of the rows the user picks. ShowObjectiveSearchForm stores the handler
 * and parent id, fills the type list and can start a search as soon as the dialog appears. Search
 * combines the user's condition with an optional "ancestor folder" condition, runs it through the
 * handler and refills the list. The chosen rows are read back once ShowDialog returns.
 */
using System.Linq;
using System.Windows.Forms;
using ObjectivePlugin.Objective;
using ObjectivePlugin.Objective.Types;
using ObjectivePlugin.Plugin;
using PriraTor.PluginUtils.Common;
using PriraTor.PluginUtils.Forms;

namespace ObjectivePlugin.Forms
{
    /// <summary>
    /// Searches objects of a type by one field condition (under a parent object when given) and lets the user
    /// pick from the results.
    /// </summary>
    internal class Search_Form : BaseForm
    {
        /// <summary>
        /// Cap on the results one search asks for, passed straight to SearchObjects.
        /// </summary>
        private const int MAX_RESULTS = 500;
        /// <summary>
        /// Offered only when show_object_types is null or holds nothing but blanks.
        /// </summary>
        private static readonly string[] DefaultObjectTypes = { "Document", "Electronic Object", "File", "Folder" };
        private readonly ComboBox _typeBox = new ComboBox { Width = 140 };
        private readonly TextBox _fieldBox = new TextBox { Width = 120, Text = "name" };
        private readonly ComboBox _operatorBox = new ComboBox { Width = 90, Text = "begins", Items = { "is", "is exactly", "is not", "begins", "contains" } };
        private readonly TextBox _valueBox = new TextBox { Width = 160 };
        private readonly Button _searchButton = new Button { Text = "Search" };
        private readonly ListView _results = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false };
        private readonly Button _okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Enabled = false };
        /// <summary>
        /// Set by ShowObjectiveSearchForm before ShowDialog and read by Search, so they are in
        /// place before any search can run.
        /// </summary>
        private Objective_Class _objective;
        private string _parentId;

        internal Search_Form(PluginSettings settings, PluginLogger logger) : base(settings, logger)
        {
            Name = "Search_Form";
            Text = "Search Objective";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(640, 400);
            var query = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            query.Controls.AddRange(new Control[] { _typeBox, _fieldBox, _operatorBox, _valueBox, _searchButton });
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { cancel, _okButton });
            // Docking runs from the last added control to the first, so buttons and query take
            // their strips first and the Fill list, added first, gets the space left over.
            Controls.Add(_results);
            Controls.Add(query);
            Controls.Add(buttons);
            // Enter runs a search at first; Search moves it to OK once there are results.
            AcceptButton = _searchButton;
            CancelButton = cancel;
            _results.Columns.Add("Name", 240);
            // This column's position is what makes SubItems[1] the object id when the results are
            // read back; the item's Text is the name.
            _results.Columns.Add("Object ID", 100);
            _results.Columns.Add("Parent", 240);
            _searchButton.Click += (s, e) => Search();
            // OK is usable only while at least one row is selected.
            _results.SelectedIndexChanged += (s, e) => _okButton.Enabled = _results.SelectedItems.Count > 0;
        }

        /// <summary>
        /// Offers the given object type names (the root types when none); a given field, operator and value are
        /// searched for at once. OK with the ids and names of the picked results.
        /// </summary>
        internal DialogResult ShowObjectiveSearchForm(ObjectiveHelper.CalledFrom_Enum called_from, string[] show_object_types, string default_object_type,
            Objective_Class objective_handler, bool multi_select, string parent_id, out string[] object_ids, out string[] object_names,
            string search_field, string search_operator, string search_value)
        {
            _objective = objective_handler;
            _parentId = parent_id;
            // Entries are trimmed and blanks dropped, e.g. {" Folder ", "", "File"} becomes
            // {"Folder", "File"}.
            var types = (show_object_types ?? new string[0]).Select(t => t.Trim()).Where(t => t != "").ToArray();
            _typeBox.Items.AddRange(types.Length > 0 ? types : DefaultObjectTypes);
            // The given default is not checked against the list; with none, the first offered type
            // is used.
            _typeBox.Text = string.IsNullOrWhiteSpace(default_object_type) ? (string)_typeBox.Items[0] : default_object_type.Trim();
            _results.MultiSelect = multi_select;
            if (!string.IsNullOrEmpty(search_field))
            {
                _fieldBox.Text = search_field;
                // A missing operator falls back to "is" and a missing value to empty.
                _operatorBox.Text = search_operator ?? "is";
                _valueBox.Text = search_value ?? "";
                // Shown fires once the dialog is visible, so the preset search fills the list in
                // front of the user.
                Shown += (s, e) => Search();
            }

            var result = ShowDialog();
            // Cancel gives empty arrays, not null.
            var picked = result == DialogResult.OK ? _results.SelectedItems.Cast<ListViewItem>().ToArray() : new ListViewItem[0];
            object_ids = picked.Select(i => i.SubItems[1].Text).ToArray();
            object_names = picked.Select(i => i.Text).ToArray();
            return result;
        }

        private void Search()
        {
            var conditions = new SearchConditions();
            // The user's condition is always added, even when the value box is empty.
            conditions.And(new SearchCondition(_fieldBox.Text, _operatorBox.Text, _valueBox.Text));
            if (!string.IsNullOrEmpty(_parentId))
            {
                // Limits results to objects under the given parent.
                conditions.And(new SearchCondition("ancestor folder", "is", _parentId));
            }

            FormUtil.SetWaitCursor(this);
            // The list is cleared first, so a failed search leaves it empty rather than showing
            // stale rows.
            _results.Items.Clear();
            if (_objective.SearchObjects(_typeBox.Text, conditions, MAX_RESULTS, true, out SearchResult[] found))
            {
                // Each row is name, id, parent name, matching the three columns.
                _results.Items.AddRange(found.Select(r => new ListViewItem(new[] { r.ItemName, r.ItemId, r.ParentName })).ToArray());
            }
            FormUtil.SetDefaultCursor(this);
            AcceptButton = _results.Items.Count > 0 ? _okButton : _searchButton;
        }
    }
}
