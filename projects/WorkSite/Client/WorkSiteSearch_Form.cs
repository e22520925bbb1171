/*
 * Modal picker that searches WorkSite for names. ShowDialog stores the client and parameters in
 * fields. The Search button, the Enter key or, with AutoSearch, the form's first display then run
 * Search, which looks up the database, calls the client search that matches the mode and lists
 * name and description rows. ShowDialog returns the first column of the selected row, and treats
 * OK without a selection as Cancel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Tools;
using PriraTor.Connectors.WorkSite.Library;

namespace PriraTor.Connectors.WorkSite.Client
{
    /// <summary>
    /// Searches WorkSite for document classes, subclasses, users or custom attribute values by name or description and
    /// returns the name of the one the user picks.
    /// </summary>
    internal class WorkSiteSearch_Form : Form
    {
        /// <summary>
        /// Cap handed to every client search. The status line therefore never counts more than 500
        /// rows.
        /// </summary>
        private const int MAX_RESULTS = 500;

        private readonly TextBox _search = new TextBox { Dock = DockStyle.Fill };
        private readonly ListView _results = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
        private readonly Label _status = new Label { Dock = DockStyle.Bottom, AutoSize = false, Height = 20 };
        /// <summary>
        /// Both fields are set by ShowDialog and read by Search and the Shown handler. The form is
        /// only usable through ShowDialog.
        /// </summary>
        private WorkSiteClient _client;
        private SearchFormParameters _parameters;

        public WorkSiteSearch_Form()
        {
            Size = new System.Drawing.Size(520, 420);
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            // The ampersand makes Alt+S trigger the Search button.
            var find = new Button { Text = "&Search", Dock = DockStyle.Right };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            var top = new Panel { Dock = DockStyle.Top, Height = 26 };
            // _search is added before find so that, docking last, it fills the width the
            // right-docked button leaves.
            top.Controls.AddRange(new Control[] { _search, find });
            var bottom = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            bottom.Controls.AddRange(new Control[] { ok, cancel });
            // _results comes first in the collection, so it docks last and fills whatever space
            // the top panel, status label and bottom panel leave.
            Controls.AddRange(new Control[] { _results, top, _status, bottom });
            _results.Columns.Add("Name", 200);
            _results.Columns.Add("Description", 280);
            // Enter runs a search instead of closing the form; only the OK button, a double-click
            // or Cancel ends the dialog.
            AcceptButton = find;
            CancelButton = cancel;
            find.Click += (s, e) => Search();
            // A double-click closes the dialog with OK only when a row is selected.
            _results.DoubleClick += (s, e) => { if (_results.SelectedItems.Count > 0) DialogResult = DialogResult.OK; };
            // Reads _parameters. ShowDialog must therefore set it before the form is shown.
            Shown += (s, e) => { if (_parameters.AutoSearch) Search(); };
        }

        /// <summary>OK with value set to the chosen name; Cancel when nothing was chosen.</summary>
        public DialogResult ShowDialog(IContext context, WorkSiteClient client, ISetting form_position, IntPtr owner, SearchFormParameters parameters, ref string value)
        {
            (_client, _parameters) = (client, parameters);
            // Assigned after the fields are set and before the form is shown.
            Text = parameters.FormTitle;
            // Same owner handling as the save dialog: the raw handle is wrapped while the form is
            // shown and released in finally.
            var owner_window = new NativeWindow();
            if (owner != IntPtr.Zero)
                owner_window.AssignHandle(owner);
            try
            {
                var result = DialogHelper.ShowDialog(context, this, form_position, owner == IntPtr.Zero ? null : owner_window);
                // OK with no row selected is reported as Cancel, and value keeps the caller's
                // content.
                if (result != DialogResult.OK || _results.SelectedItems.Count == 0)
                    return DialogResult.Cancel;
                // Text is the first column, which holds the name, not the description.
                value = _results.SelectedItems[0].Text;
                return DialogResult.OK;
            }
            finally
            {
                owner_window.ReleaseHandle();
            }
        }

        private void Search()
        {
            // Cleared first, so a failed search leaves an empty list with the error in the status
            // line.
            _results.Items.Clear();
            // A blank DatabaseName falls back to the database the client signed in to.
            var database_name = string.IsNullOrEmpty(_parameters.DatabaseName) ? _client.ConnectionParams.Database : _parameters.DatabaseName;
            string error;
            // Stays null when the database lookup or the search fails. The status line uses that
            // to choose between the error and the count.
            IEnumerable<(string Name, string Description)> found = null;
            if (_client.GetDatabaseByName(database_name, out var database, out error))
            {
                var text = _search.Text;
                switch (_parameters.SearchMode)
                {
                    case SearchModes.Users:
                        // Lists users of every kind. Each row shows the user name and the full
                        // name.
                        if (_client.SearchUsers(database, text, UserTypes.All, MAX_RESULTS, out var users, out error))
                            found = users.Select(u => (u.Name, u.FullName));
                        break;
                    case SearchModes.CustomAttribute:
                        // true wraps the typed text in wildcards, so the search matches any value
                        // containing it.
                        if (_client.SearchCustomAttributes(database, _parameters.ParentCustomAttributeName, _parameters.CustomAttributeNumber, text, true, MAX_RESULTS, out var attributes, out error))
                            found = attributes.Select(a => (a.Name, a.Description));
                        break;
                    default:
                        // Every mode other than Users and CustomAttribute arrives here. Only
                        // DocumentSubClasses passes a parent class; DocumentClasses passes null.
                        var parent = _parameters.SearchMode == SearchModes.DocumentSubClasses ? _parameters.ParentDocumentClassName : null;
                        // As in the attribute search, true makes the search match any class
                        // containing the text.
                        if (_client.SearchDocumentClasses(database, parent, text, true, MAX_RESULTS, out var classes, out error))
                            found = classes.Select(c => (c.Name, c.Description));
                        break;
                }
            }
            // The empty fallback lets the loop run even when found is null.
            foreach (var (name, description) in found ?? Enumerable.Empty<(string, string)>())
                _results.Items.Add(new ListViewItem(new[] { name, description }));
            // On success the status shows the row count, for example "37 found". On failure it
            // shows the error from the step that failed.
            _status.Text = found == null ? error : $"{_results.Items.Count} found";
        }
    }
}
