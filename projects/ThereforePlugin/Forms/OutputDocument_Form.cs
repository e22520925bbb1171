using System.Windows.Forms;
using PriraTor.PluginUtils.Common;
using PriraTor.PluginUtils.Forms;

namespace ThereforePlugin.Forms
{
    /// <summary>
    /// Files a scanned document in Therefore: into a category picked in the Therefore category dialog, its index
    /// data entered in the Therefore index-data form, or as a new version of the previous document.
    /// </summary>
    public class OutputDocument_Form : BaseForm
    {
        private readonly TextBox _categoryBox = new TextBox { ReadOnly = true };
        private readonly Button _browseButton = new Button { Text = "..." };
        private readonly TextBox _commentBox = new TextBox();
        private readonly Button _okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Enabled = false };
        private int _categoryId;

        public OutputDocument_Form(PluginSettings settings, PluginLogger logger) : base(settings, logger)
        {
            Name = "OutputDocument_Form";
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(380, 110);
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            Controls.Add(new Label { Text = "Category", Left = 10, Top = 13, Width = 80 });
            Controls.Add(new Label { Text = "Comment", Left = 10, Top = 43, Width = 80 });
            _categoryBox.SetBounds(95, 10, 245, 20);
            _browseButton.SetBounds(345, 9, 25, 22);
            _commentBox.SetBounds(95, 40, 275, 20);
            _okButton.SetBounds(214, 75, 75, 24);
            cancel.SetBounds(295, 75, 75, 24);
            Controls.AddRange(new Control[] { _categoryBox, _browseButton, _commentBox, _okButton, cancel });
            AcceptButton = _okButton;
            CancelButton = cancel;
            _browseButton.Click += (s, e) =>
            {
                if (Connection.Server.SelectCategory(out string category_name, out _categoryId))
                {
                    _categoryBox.Text = category_name;
                    _okButton.Enabled = true;
                }
            };
        }

        /// <summary>
        /// A previous_doc_id above 0 files the document as a new version of it, else as a new document of the picked
        /// category. OK with document_id the new document's id once filed; Cancel (document_id 0) when the user
        /// cancels either form.
        /// </summary>
        public DialogResult ShowDialog(string document_path, int previous_doc_id, out int document_id)
        {
            document_id = 0;
            Text = previous_doc_id > 0 ? $"New version of document {previous_doc_id}" : $"File '{System.IO.Path.GetFileName(document_path)}'";
            // A new version keeps the previous document's category.
            _categoryBox.Enabled = _browseButton.Enabled = previous_doc_id <= 0;
            _okButton.Enabled = previous_doc_id > 0 || _categoryId > 0;
            if (ShowDialog() != DialogResult.OK)
            {
                return DialogResult.Cancel;
            }

            if (previous_doc_id > 0)
            {
                _pluginLogger.LogInfoNormal("Adding version to document {0}", previous_doc_id);
                Connection.Server.AddVersion(document_path, previous_doc_id, _commentBox.Text, out document_id);
                return DialogResult.OK;
            }

            _pluginLogger.LogInfoNormal("Filing document in category '{0}'", _categoryBox.Text);
            Connection.Server.CreateDocument(document_path, _categoryBox.Text, _categoryId, _commentBox.Text, null, true, out document_id, out bool cancelled);
            return cancelled ? DialogResult.Cancel : DialogResult.OK;
        }
    }
}
