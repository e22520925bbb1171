/*
 * Collects field values and indexes for a file and, on OK, sends it through the ECM client, either
 * as a new document or as a revision of an existing one. The constructor loads the field
 * definitions and adds one grid row for each, in the same order, so row i always matches
 * _definitions[i]. Index and document picks go through Search, which opens SearchIndexes_Form and
 * writes the searched rows back into the lists of the OutputFormSettings object it was given.
 * Output checks the values and uploads. Only on success does it set DocumentId, DocumentSetId and
 * DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.VelviNix.Ecm.Common;
using PriraTor.Connectors.VelviNix.Ecm.Library;
using PriraTor.Connectors.VelviNix.Ecm.Library.Models;
using PriraTor.Connectors.VelviNix.Ecm.Settings;
using PriraTor.Connectors.VelviNix.Ecm.UI.Models;

namespace PriraTor.Connectors.VelviNix.Ecm.UI.Forms
{
    /// <summary>
    /// Outputs the document to ECM: the user fills in the document schema's fields, picks its indexes (searching
    /// the views of the search profile) and OK creates the document, or a new revision of the document chosen (the
    /// previous step's document is offered). The searches made are kept in the form settings.
    /// </summary>
    public class OutputDocument_Form : Form
    {
        private readonly IEcmClient _client;
        private readonly IContext _context;
        /// <summary>
        /// This object is shared with the caller: the saved searches and the last index view
        /// written here stay in it after the form closes.
        /// </summary>
        private readonly OutputFormSettings _formSettings;
        private readonly string _documentPath;
        private readonly SearchFormProfile _profile;
        /// <summary>
        /// Passed unchanged to both the revision upload and the document creation.
        /// </summary>
        private readonly int _uploadChunkSize;
        private readonly List<DocumentFieldDefinition> _definitions = new List<DocumentFieldDefinition>();
        /// <summary>
        /// Rows can't be added or deleted, which keeps row i aligned with _definitions[i] when
        /// Output reads the values.
        /// </summary>
        private readonly DataGridView _fields = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false };
        private readonly ListBox _indexes = new ListBox { Dock = DockStyle.Fill };
        private readonly CheckBox _revision = new CheckBox { Text = "Upload as a new revision of document", AutoSize = true };
        private readonly TextBox _revisionDocumentId = new TextBox { Width = 80 };
        private readonly CheckBox _lock = new CheckBox { Text = "Lock document", AutoSize = true };

        public OutputDocument_Form(IEcmClient client, IContext context, EcmSettings ecm_settings, OutputFormSettings form_settings, string document_path, int document_id, SearchFormProfile profile, int upload_chunk_size)
        {
            _client = client;
            _context = context;
            _formSettings = form_settings;
            // Null lists are replaced so that Search can read and update them without checks; the
            // replacements are stored in the caller's settings object.
            _formSettings.SavedIndexSearches = _formSettings.SavedIndexSearches ?? new List<SavedIndexSearch>();
            _formSettings.SavedDocumentSearches = _formSettings.SavedDocumentSearches ?? new List<SavedIndexSearch>();
            _documentPath = document_path;
            _profile = profile;
            _uploadChunkSize = upload_chunk_size;
            Text = "Output Document - " + System.IO.Path.GetFileName(document_path);
            Width = 700;
            Height = 560;

            // If the fetch fails, the definitions stay empty: the grid has no rows, no error is
            // shown, and Output sets no field values.
            var definitions = client.GetDocumentFieldDefinitions(ecm_settings);
            if (definitions.Success)
            {
                _definitions.AddRange(definitions.Value);
            }
            _fields.Columns.Add("Field", "Field");
            _fields.Columns.Add("Value", "Value");
            _fields.Columns[0].ReadOnly = true;
            _fields.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            foreach (var definition in _definitions)
            {
                // Mandatory fields get " *" only on their grid caption; the definition keeps the
                // plain caption, which the error message in Output uses.
                _fields.Rows.Add(definition.Caption + (definition.IsMandatory ? " *" : ""), "");
            }

            var add_index = new Button { Text = "Add Index...", AutoSize = true };
            var remove_index = new Button { Text = "Remove", AutoSize = true };
            var find_document = new Button { Text = "Find...", AutoSize = true };
            var index_buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            index_buttons.Controls.AddRange(new Control[] { add_index, remove_index });
            var index_panel = new Panel { Dock = DockStyle.Bottom, Height = 150 };
            index_panel.Controls.AddRange(new Control[] { _indexes, index_buttons });
            var options = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            options.Controls.AddRange(new Control[] { _revision, _revisionDocumentId, find_document, _lock });
            var ok = new Button { Text = "OK" };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Bottom, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            // Docking runs from the last control added, so buttons sits at the very bottom with
            // options, then the index panel, above it, and the grid fills the rest.
            Controls.AddRange(new Control[] { _fields, index_panel, options, buttons });
            // There is no AcceptButton, and OK has no DialogResult, so the form closes with OK
            // only when Output succeeds.
            CancelButton = cancel;

            // A positive document_id starts in revision mode with that id filled in; zero or less
            // starts as a new document.
            _revision.Checked = document_id > 0;
            _revisionDocumentId.Text = document_id > 0 ? document_id.ToString() : "";
            add_index.Click += (_, __) => AddIndexes();
            // SelectedIndex is -1 when nothing is selected, and then the click does nothing.
            remove_index.Click += (_, __) => { if (_indexes.SelectedIndex >= 0) _indexes.Items.RemoveAt(_indexes.SelectedIndex); };
            find_document.Click += (_, __) => FindDocument();
            ok.Click += (_, __) => Output();
        }

        public int DocumentId { get; private set; }

        public int DocumentSetId { get; private set; }

        private void AddIndexes()
        {
            // A multi-select search over this form's profile, starting from the view last used for
            // indexes.
            var chosen = Search(_profile, _formSettings.LastIndexSearchViewName, _formSettings.SavedIndexSearches, true, out var view_name);
            if (chosen != null)
            {
                _formSettings.LastIndexSearchViewName = view_name;
                // Contains compares the index strings, so a pick already listed is skipped:
                // picking A and B with A already listed adds only B.
                _indexes.Items.AddRange(chosen.Where(i => !_indexes.Items.Contains(i)).Cast<object>().ToArray());
            }
        }

        private void FindDocument()
        {
            // A single-select search on the client's document view; the view can't be changed
            // there, so the view name returned is discarded.
            var chosen = Search(Utilities.GetDocumentSearchFormProfile(_client), _client.DocumentViewName, _formSettings.SavedDocumentSearches, false, out _);
            // Only the first pick is used. Cancelling, or picking nothing, leaves the revision box
            // and id as they were.
            if (chosen != null && chosen.Length > 0)
            {
                // The id part is cut from the index string, and the client maps it to a document
                // id; if that mapping fails, nothing changes and no message is shown.
                var document_id = _client.DocumentIdFromIndexString(Utilities.GetIdFromDocumentIndexString(chosen[0]));
                if (document_id.Success)
                {
                    _revisionDocumentId.Text = document_id.Value.ToString();
                    _revision.Checked = true;
                }
            }
        }

        /// <summary>
        /// The index strings picked on the search form (null when cancelled); the rows searched are kept per view.
        /// </summary>
        private string[] Search(SearchFormProfile profile, string view_name, List<SavedIndexSearch> saved_searches, bool multi_select, out string searched_view)
        {
            // Set before the dialog so that a cancelled search still returns the starting view.
            searched_view = view_name;
            using (var form = new SearchIndexes_Form(_client, _context))
            {
                form.AllowMultiSelect = multi_select;
                form.DisableViewCombo = !multi_select;
                form.DisableAddNewIndex = !multi_select;
                form.DefaultViewName = view_name;
                // The rows saved for this view, or null if none were saved.
                form.SavedSearchRows = saved_searches.FirstOrDefault(s => s.ViewName == view_name)?.Rows;
                // No preselected indexes and no form position are passed, so the plain modal
                // dialog is shown with this form as owner. The profile counts as named only when
                // it has a Name and is this form's own profile. On cancel, nothing is saved.
                if (form.ShowDialog(null, profile, profile?.Name != null && profile == _profile, this, null) != DialogResult.OK)
                {
                    return null;
                }

                searched_view = form.DefaultViewName;
                // Copied to a local because an out parameter can't be used inside the lambdas
                // below.
                var name = searched_view;
                // Each view keeps at most one saved entry: the old one is removed before the new
                // rows are added.
                saved_searches.RemoveAll(s => s.ViewName == name);
                saved_searches.Add(new SavedIndexSearch { ViewName = name, Rows = form.SavedSearchRows });
                return form.SelectedIndexes;
            }
        }

        private void Output()
        {
            // Each listed index string is reduced to its id part before it is sent.
            var create_info = new CreateDocInfo
            {
                Indexes = _indexes.Items.Cast<string>().Select(Utilities.GetIdFromDocumentIndexString).ToList(),
                LockDocument = _lock.Checked,
            };
            try
            {
                for (int i = 0; i < _definitions.Count; i++)
                {
                    // Convert.ToString turns a null cell value into an empty string, so cells that
                    // were never edited count as empty.
                    var text = Convert.ToString(_fields.Rows[i].Cells[1].Value);
                    if (string.IsNullOrEmpty(text))
                    {
                        // The first empty mandatory field stops the loop, and its caption appears
                        // without the " *".
                        if (_definitions[i].IsMandatory)
                            throw new Exception($"'{_definitions[i].Caption}' must have a value");
                        continue;
                    }
                    // An exception from SetFieldValue is caught below just like a missing
                    // mandatory value, so nothing is uploaded.
                    create_info.SetFieldValue(_definitions[i], text);
                }
            }
            catch (Exception ex)
            {
                // The form stays open so the user can correct the values.
                _context.LogUserErrorMessage(ex.Message);
                return;
            }

            Cursor = Cursors.WaitCursor;
            // Revision mode needs the box checked and id text that parses as an int; otherwise the
            // file is created as a new document. A revision goes into the document set that the
            // client reports for that id.
            var result = _revision.Checked && int.TryParse(_revisionDocumentId.Text, out int document_id)
                ? _client.UploadRevision(document_id, _uploadChunkSize, create_info, _client.GetDocumentSetID(document_id).Value, _documentPath)
                : _client.CreateDocument(_documentPath, true, _uploadChunkSize, create_info);
            Cursor = Cursors.Default;
            if (!result.Success)
            {
                _context.LogUserErrorMessage($"Output to ECM failed - {result.ErrorMessage}");
                return;
            }

            // Set only on success, so a caller that reads these after Cancel gets 0.
            DocumentId = result.Value.DocumentId;
            DocumentSetId = result.Value.DocumentSetId;
            // Setting DialogResult closes the modal form.
            DialogResult = DialogResult.OK;
        }
    }
}
