/*
 * A dialog built in code with one box for the text query and one for the metadata query. ShowForm
 * fills both boxes from the given settings and shows the dialog over the context's owner window.
 * It writes the edited text back into the same settings object only when OK closes it, and leaves
 * the other settings as they were.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using PriraTor.Connectors.ObjectiveWebTalk.Import;
using PriraTor.Connectors.ObjectiveWebTalk.Library;
using PriraTor.Connectors.Sdk.Client;

namespace PriraTor.Connectors.ObjectiveWebTalk.Forms
{
    /// <summary>Edits the bulk import's text and metadata queries; the settings change only on OK.</summary>
    internal class ImportSearchEditor_Form : Form
    {
        /// <summary>
        /// The caller holds this object and ShowForm changes it in place. Only the two query
        /// properties are read or written here.
        /// </summary>
        internal class SearchSettings
        {
            public string TextQuery { get; set; }
            public string MetadataQuery { get; set; }
            public List<SearchVariable> Variables { get; set; }
            public int ImportDocumentLimit { get; set; }
            public int SearchResultLimit { get; set; }
        }

        private readonly TextBox _textQuery = new TextBox { Width = 420 };
        private readonly TextBox _metadataQuery = new TextBox { Width = 420, Height = 80, Multiline = true };

        public ImportSearchEditor_Form()
        {
            Text = "Import Search";
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var layout = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(8) };
            // The two-column layout fills row by row, so each label sits beside its box and OK
            // sits beside Cancel.
            layout.Controls.AddRange(new Control[] { new Label { Text = "Text query", AutoSize = true }, _textQuery, new Label { Text = "Metadata query", AutoSize = true }, _metadataQuery, ok, cancel });
            Controls.Add(layout);
            // Enter presses OK and Escape presses Cancel. Each button's DialogResult closes the
            // form with that result.
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public DialogResult ShowForm(IContext context, SearchSettings settings, ObjectiveSession session)
        {
            _textQuery.Text = settings.TextQuery;
            _metadataQuery.Text = settings.MetadataQuery;
            var result = ShowDialog(context.OwnerWindow);
            // Cancel, or closing the window, leaves the settings untouched even if the boxes were
            // edited.
            if (result == DialogResult.OK)
            {
                settings.TextQuery = _textQuery.Text;
                settings.MetadataQuery = _metadataQuery.Text;
            }
            return result;
        }
    }
}
