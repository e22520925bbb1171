/*
 * A dialog that runs a document text search through the WebTalk client and lists the hits by name
 * and id. ShowDialog stores the client, restores the window position from the setting when it
 * holds one, shows the form, saves the position back and returns the objects of the selected rows.
 * The Search button asks for up to 200 documents. It then fetches the whole result range by its
 * result id and fills the list, tagging each row with its object. The dialog result is OK only
 * when OK closed the form and at least one document is selected.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PriraTor.Connectors.ObjectiveWebTalk.Library;
using PriraTor.Connectors.ObjectiveWebTalk.Library.DataTypes;
using PriraTor.Connectors.ObjectiveWebTalk.WebTalk.Search;
using PriraTor.Connectors.Sdk.Client;

namespace PriraTor.Connectors.ObjectiveWebTalk.Forms
{
    /// <summary>Searches documents by a text query and returns the ones selected on OK; the position is kept in its setting.</summary>
    internal class Search_Form : Form
    {
        private readonly TextBox _query = new TextBox { Dock = DockStyle.Top };
        private readonly ListView _results = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false };
        /// <summary>
        /// Set by ShowDialog and used by Search, so searching depends on the form being shown
        /// through that overload.
        /// </summary>
        private ObjectiveClient _client;

        public Search_Form()
        {
            Text = "Search";
            StartPosition = FormStartPosition.CenterParent;
            _results.Columns.Add("Name", 300);
            _results.Columns.Add("Id", 120);
            var search = new Button { Text = "Search", Dock = DockStyle.Top };
            search.Click += (sender, e) => Search();
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.AddRange(new Control[] { _results, search, _query, ok });
            AcceptButton = ok;
        }

        public DialogResult ShowDialog(IContext context, ISetting position, string[] folders, string root_name, ObjectiveClient client, bool multi_select, out IEnumerable<ObjectInfo> document_ids)
        {
            _client = client;
            Text = $"Search - {root_name}";
            _results.MultiSelect = multi_select;
            // The setting holds "x,y" as written after the dialog closes. Manual start position is
            // needed, or CenterParent would replace the restored location.
            if (!string.IsNullOrEmpty(position.Value))
            {
                StartPosition = FormStartPosition.Manual;
                var xy = position.Value.Split(',');
                Location = new System.Drawing.Point(int.Parse(xy[0]), int.Parse(xy[1]));
            }
            var result = ShowDialog(context.OwnerWindow);
            // Saved whatever the result, so the next dialog opens where this one closed.
            position.Value = $"{Location.X},{Location.Y}";
            // ToList takes the selection now, while the list still holds it.
            document_ids = _results.SelectedItems.Cast<ListViewItem>().Select(item => (ObjectInfo)item.Tag).ToList();
            return result == DialogResult.OK && document_ids.Any() ? DialogResult.OK : DialogResult.Cancel;
        }

        private void Search()
        {
            var request = new searchRequest { searchInput = new searchRequestSearchInput { searchInfo = new searchRequestSearchInputSearchInfo { objectTypes = new[] { "document" }, attributes = "name,idObject", textQuery = _query.Text, numResults = 200, numResultsSpecified = true } } };
            var found = _client.SearchObjectsAsync(request).GetAwaiter().GetResult();
            _results.Items.Clear();
            // With no hits the list stays empty and no range is fetched.
            if (found.numberOfResults <= 0) return;
            // ItemRange is inclusive, so 0 to numberOfResults - 1 covers every hit; for example, 5
            // results fetch 0-4.
            var page = new SearchResultFetcher(_client, found.resultId).GetRangeAsync(new ItemRange(0, found.numberOfResults - 1), true).GetAwaiter().GetResult();
            foreach (var item in page.Items)
                _results.Items.Add(new ListViewItem(new[] { item.Name, item.Id }) { Tag = item });
        }
    }
}
