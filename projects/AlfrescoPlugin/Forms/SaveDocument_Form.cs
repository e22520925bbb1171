/*
 * Shows a modal dialog that either uploads a local file as a new document into a chosen folder or
 * checks it in as a new version of a chosen document, using the connector passed to ShowForm.
 * ShowForm stores the connector and file path and then opens the dialog. The Shown handler resets
 * the fields. Browsing sets the selection, and UpdatePropertyControls and UpdateSaveButton switch
 * between the two modes and gate Save. Save_Button_Click does the work and leaves the resulting id
 * for ShowForm to return.
 */
using PriraTor.PluginUtils.Common;
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace AlfrescoPlugin.Forms
{
    public partial class SaveDocument_Form : PriraTor.PluginUtils.Forms.BaseForm
    {
        private Alfresco.IConnector _alfrescoProxy;
        /// <summary>
        /// Null until a browse succeeds; its object type decides between check-in and creating a
        /// new document.
        /// </summary>
        private Alfresco.NodeInfo _selectedNode;
        private Alfresco.NodeInfo _parentNode;
        private string _documentPath;
        private string _newDocumentId;

        public SaveDocument_Form(PluginSettings settings, PluginLogger logger)
            : base(settings, logger)
        {
            InitializeComponent();
        }

        /// <summary>
        /// The out id is "" unless ShowDialog returns OK, which only Save_Button_Click sets on
        /// success; the Cancel button returns Cancel.
        /// </summary>
        internal DialogResult ShowForm(SettingStores settings_store, Alfresco.IConnector alfresco_proxy, string document_path, out string new_document_id)
        {
            SettingsStore = settings_store;
            new_document_id = "";
            _newDocumentId = "";

            _alfrescoProxy = alfresco_proxy;
            _documentPath = document_path;

            if (ShowDialog() == DialogResult.OK)
                new_document_id = _newDocumentId;

            return DialogResult;
        }

        private void Browse_Button_Click(object sender, EventArgs e)
        {
            using (var browse_form = new BrowseFolders_Form(_pluginSettings, _pluginLogger))
            {
                if (browse_form.ShowForm(SettingsStore, _alfrescoProxy, true, true) == DialogResult.OK)
                {
                    _selectedNode = browse_form.SelectedItem;
                    _parentNode = browse_form.ParentItem;
                    Location_TextBox.Text = browse_form.SelectedItem.Name;
                }
                    
                else
                {
                    // Clearing the selection when browsing is cancelled disables Save until
                    // another location is picked.
                    _selectedNode = null;
                    Location_TextBox.Text = "";
                }

                UpdatePropertyControls();
                UpdateSaveButton();
            }
        }

        private void UpdatePropertyControls()
        {
            // A document target means check-in, so Name and Title are locked and Comment replaces
            // Description; a folder target, or no target, means creating a new document.
            bool is_checkin = _selectedNode != null && _selectedNode.ObjectType == Alfresco.ObjectTypes.Document;

            Text = is_checkin ? "Save Version" : "Save Document";

            Name_TextBox.Enabled = !is_checkin;
            Title_TextBox.Enabled = !is_checkin;
            Description_TextBox.Visible = !is_checkin;
            Description_Label.Visible = !is_checkin;

            Comment_TextBox.Visible = is_checkin;
            Comment_Label.Visible = is_checkin;


        }
        private void UpdateSaveButton()
        {
            // Save needs a chosen location and a non-empty name; the name is checked even in
            // check-in mode, where the box is disabled but still holds its seeded value.
            Save_Button.Enabled = _selectedNode != null && Name_TextBox.Text != "";
        }

        /// <summary>
        /// The form resets its state each time it is shown, so a reused instance starts with no
        /// location selected.
        /// </summary>
        private void SaveDocument_Form_Shown(object sender, EventArgs e)
        {
            _newDocumentId = "";

            _selectedNode = null;

            Location_TextBox.Text = "";
            Location_TextBox.ReadOnly = true;

            // For a path like C:\docs\report.docx the name starts as "report"; a path with no file
            // name leaves it empty and Save disabled.
            Name_TextBox.Text = System.IO.Path.GetFileNameWithoutExtension(_documentPath);
            Title_TextBox.Text = "";
            Description_TextBox.Text = "";

            UpdatePropertyControls();
            UpdateSaveButton();
        }

        private void Save_Button_Click(object sender, EventArgs e)
        {
            FormUtil.SetWaitCursor(this);
            try
            {
                string name = Name_TextBox.Text;
                string title = Title_TextBox.Text;
                string description = Description_TextBox.Text;
                string comment = Comment_TextBox.Text;

                bool result = false;
                string new_document_id = "";

                // The first repository id is used; an empty result throws into the catch below.
                string repo_id = _alfrescoProxy.GetRepositoryIds()[0];

                // _selectedNode is non-null here because Save stays disabled without a selection.
                if (_selectedNode.ObjectType == Alfresco.ObjectTypes.Document) // Checkin
                {
                    new_document_id = _selectedNode.ObjectId;
                    // The id is passed by ref, and whatever value the call leaves in it is what
                    // ShowForm returns.
                    _alfrescoProxy.CheckinDocument(repo_id, ref new_document_id, _documentPath, comment, true);
                    _pluginLogger.LogInfoNormal("CheckinDocument success", new object[] { });
                }
                else
                {
                    _alfrescoProxy.CreateDocument(repo_id, _documentPath, _selectedNode.ObjectId, name, title, description, null, null, out new_document_id);
                    _pluginLogger.LogInfoNormal("UploadDocument success = {0}", result);
                }

                _newDocumentId = new_document_id;

                // Setting OK before Close makes ShowDialog return OK, so ShowForm hands out the
                // id.
                DialogResult = DialogResult.OK;
                Close();
            }

            catch (Exception ex)
            {
                // On failure the dialog stays open with its inputs intact so the user can retry.
                _newDocumentId = "";

                _pluginLogger.LogException(ex);
                MessageBox.Show(ex.Message);

            }
            finally
            {
                FormUtil.SetDefaultCursor(this);
            }
        }

        private void Name_TextBox_TextChanged(object sender, EventArgs e)
        {
            UpdateSaveButton();
        }
    }
}
