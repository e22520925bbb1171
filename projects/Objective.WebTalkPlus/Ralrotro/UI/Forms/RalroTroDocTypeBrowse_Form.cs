/*
 * Presents a modal list of the viewable document types belonging to one named scanner batch and
 * returns the name the user picks. ShowForm hands the form to the window manager's dialog with
 * SetupForm as a setup callback. The Load handler then fills the list through RefreshList, and the
 * Refresh button reruns it after clearing both service caches. Double-click and the Select button
 * share SelectItemAndClose, which is the only place in this form that sets an OK result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Services;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Common;
using Microsoft.Extensions.Logging;
using System.Linq;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.UI.Forms
{
    /// <summary>
    /// Form to browse and select Document Types
    /// </summary>
    internal class RalroTroDocTypeBrowse_Form : Form
    {
        /// <summary>
        /// These dependencies and the batch name are fixed at construction, and RefreshList reads
        /// them again on every run.
        /// </summary>
        private readonly ILogger _logger;
        private readonly IWindowManager _windowManager;
        private readonly WindowPosition _windowPosition;
        private readonly ScannerBatchService _scannerBatchService;
        private readonly DocumentTypeService _documentTypeService;
        private readonly string _batchName;

        private IContainer components;
        private TableLayoutPanel Main_TableLayoutPanel;
        private FlowLayoutPanel Buttons_FlowLayoutPanel;
        private Button Close_Button;
        private Button Select_Button;
        private FlowLayoutPanel Refresh_FlowLayoutPanel;
        private Button Refresh_Button;
        private ImageList Keywords_ImageList;
        private ListView DocumentType_ListView;
        private ToolTip Main_TtoolTip;
        private ColumnHeader Main_ColumnHeader;

        public RalroTroDocTypeBrowse_Form(
            ILogger logger,
            IWindowManager window_manager,
            WindowPosition window_position,
            ScannerBatchService scanner_batch_service,
            DocumentTypeService document_type_service,
            string batch_name)
        {
            _logger = logger;
            _windowManager = window_manager;
            _windowPosition = window_position;
            _scannerBatchService = scanner_batch_service;
            _documentTypeService = document_type_service;
            _batchName = batch_name;

            InitializeComponent();
        }


        /// <summary>
        /// Returns the dialog result with the chosen document type name, or null for the name when
        /// the dialog did not end with OK. Reading the first selected item is valid because OK is
        /// set only after SelectItemAndClose sees a selection, and MultiSelect is off, so that item
        /// is the only one.
        /// </summary>
        public (DialogResult, string) ShowForm(nint owner_handle)
        {
            if (_windowManager.ShowDialog(this, _windowPosition, owner_handle, WindowStartupLocation.CenterScreen, default(Rectangle), SetupForm, null) == DialogResult.OK)
            {
                return (DialogResult, DocumentType_ListView.SelectedItems[0].Text);
            }

            return (DialogResult, null);
        }

        /// <summary>
        /// Setup callback passed to ShowDialog; it sets the title to the same text the designer
        /// assigns and reports true.
        /// </summary>
        private bool SetupForm()
        {
            Text = "PriraTor - Select Document Type";
            return true;
        }

        /// <summary>
        /// This handler is async void because it is an event handler. The finally block restores
        /// the cursor whether loading succeeds or throws, and focus moves to the list only after it
        /// has been filled.
        /// </summary>
        private async void RalroTroDocTypeBrowse_Form_Load(object sender, EventArgs e)
        {
            try
            {
                this.SetWaitCursor();
                await RefreshList(false);

                DocumentType_ListView.Focus();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Form load failed");
            }
            finally
            {
                this.SetDefaultCursor();
            }
        }
        
        /// <summary>
        /// Clears and refills the list from the batch's document type ids, sorted by name with the
        /// default string ordering. When force_refresh is true, both service caches are cleared
        /// first, so the batch and its types are fetched again rather than reused. Any failure is
        /// logged and shown in a message box, leaving the list empty because it was cleared before
        /// the fetch.
        /// </summary>
        private async Task RefreshList(bool force_refresh)
        {
            try
            {
                DocumentType_ListView.Items.Clear();
                // -2 is the ListView auto-size width value, applied to the single header-less
                // column before new items arrive.
                DocumentType_ListView.Columns[0].Width = -2;

                _logger.LogInformation("Refreshing RALROTRO document types list");

                if (force_refresh)
                {
                    _scannerBatchService.ClearCache();
                    _documentTypeService.ClearCache();
                }

                var batch = await _scannerBatchService.FindByName(_batchName);
                var scannerDocumentTypes = await _documentTypeService.GetViewable(batch.AllDocumentTypeIds);

                _logger.LogDebug("Sorting document type names");
                string[] document_type_names = scannerDocumentTypes.OrderBy(x => x.Name).Select(x => x.Name).ToArray();

                FormUtil.FillListView(DocumentType_ListView, ref document_type_names, true, false);
                _logger.LogDebug("Added items to list");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Refresh document types list failed");
                MessageBox.Show(this, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Keeps Select enabled only while an item is selected.
        /// </summary>
        private void DocumentType_ListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            Select_Button.Enabled = DocumentType_ListView.SelectedItems.Count > 0;
        }
        

        private void DocumentType_ListView_DoubleClick(object sender, EventArgs e)
        {
            SelectItemAndClose();
        }

        private void Select_Button_Click(object sender, EventArgs e)
        {
            SelectItemAndClose();
        }

        /// <summary>
        /// Without a selection nothing happens, so a double-click on empty space leaves the dialog
        /// open.
        /// </summary>
        private void SelectItemAndClose()
        {
            if (DocumentType_ListView.SelectedItems.Count > 0)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private async void Refresh_Button_Click(object sender, EventArgs e)
        {
            await RefreshList(true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RalroTroDocTypeBrowse_Form));
            Main_TableLayoutPanel = new TableLayoutPanel();
            Buttons_FlowLayoutPanel = new FlowLayoutPanel();
            Close_Button = new Button();
            Select_Button = new Button();
            Refresh_FlowLayoutPanel = new FlowLayoutPanel();
            Refresh_Button = new Button();
            DocumentType_ListView = new ListView();
            Main_ColumnHeader = new ColumnHeader();
            Keywords_ImageList = new ImageList(components);
            Main_TtoolTip = new ToolTip(components);
            Main_TableLayoutPanel.SuspendLayout();
            Buttons_FlowLayoutPanel.SuspendLayout();
            Refresh_FlowLayoutPanel.SuspendLayout();
            SuspendLayout();
            // 
            // Main_TableLayoutPanel
            // 
            Main_TableLayoutPanel.AutoSize = true;
            Main_TableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Main_TableLayoutPanel.ColumnCount = 2;
            Main_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            Main_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            Main_TableLayoutPanel.Controls.Add(Buttons_FlowLayoutPanel, 1, 1);
            Main_TableLayoutPanel.Controls.Add(Refresh_FlowLayoutPanel, 0, 1);
            Main_TableLayoutPanel.Controls.Add(DocumentType_ListView, 0, 0);
            Main_TableLayoutPanel.Dock = DockStyle.Fill;
            Main_TableLayoutPanel.Location = new Point(0, 0);
            Main_TableLayoutPanel.Name = "Main_TableLayoutPanel";
            Main_TableLayoutPanel.RowCount = 2;
            Main_TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            Main_TableLayoutPanel.RowStyles.Add(new RowStyle());
            Main_TableLayoutPanel.Size = new Size(512, 512);
            Main_TableLayoutPanel.TabIndex = 0;
            // 
            // Buttons_FlowLayoutPanel
            // 
            Buttons_FlowLayoutPanel.AutoSize = true;
            Buttons_FlowLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Buttons_FlowLayoutPanel.Controls.Add(Close_Button);
            Buttons_FlowLayoutPanel.Controls.Add(Select_Button);
            Buttons_FlowLayoutPanel.Dock = DockStyle.Fill;
            Buttons_FlowLayoutPanel.FlowDirection = FlowDirection.RightToLeft;
            Buttons_FlowLayoutPanel.Location = new Point(126, 468);
            Buttons_FlowLayoutPanel.Name = "Buttons_FlowLayoutPanel";
            Buttons_FlowLayoutPanel.Size = new Size(383, 41);
            Buttons_FlowLayoutPanel.TabIndex = 2;
            Buttons_FlowLayoutPanel.WrapContents = false;
            // 
            // Close_Button
            // 
            Close_Button.AutoSize = true;
            Close_Button.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Close_Button.DialogResult = DialogResult.Cancel;
            Close_Button.Location = new Point(269, 3);
            Close_Button.MinimumSize = new Size(111, 35);
            Close_Button.Name = "Close_Button";
            Close_Button.Size = new Size(111, 35);
            Close_Button.TabIndex = 1;
            Close_Button.Text = "&Close";
            Main_TtoolTip.SetToolTip(Close_Button, "Close without selecting an item");
            Close_Button.UseVisualStyleBackColor = true;
            // 
            // Select_Button
            // 
            Select_Button.AutoSize = true;
            Select_Button.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Select_Button.Location = new Point(152, 3);
            Select_Button.MinimumSize = new Size(111, 35);
            Select_Button.Name = "Select_Button";
            Select_Button.Size = new Size(111, 35);
            Select_Button.TabIndex = 0;
            Select_Button.Text = "&Select";
            Main_TtoolTip.SetToolTip(Select_Button, "Select a document type and close");
            Select_Button.UseVisualStyleBackColor = true;
            Select_Button.Click += Select_Button_Click;
            // 
            // Refresh_FlowLayoutPanel
            // 
            Refresh_FlowLayoutPanel.AutoSize = true;
            Refresh_FlowLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Refresh_FlowLayoutPanel.Controls.Add(Refresh_Button);
            Refresh_FlowLayoutPanel.Dock = DockStyle.Fill;
            Refresh_FlowLayoutPanel.Location = new Point(3, 468);
            Refresh_FlowLayoutPanel.Name = "Refresh_FlowLayoutPanel";
            Refresh_FlowLayoutPanel.Size = new Size(117, 41);
            Refresh_FlowLayoutPanel.TabIndex = 1;
            Refresh_FlowLayoutPanel.WrapContents = false;
            // 
            // Refresh_Button
            // 
            Refresh_Button.AutoSize = true;
            Refresh_Button.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Refresh_Button.Location = new Point(3, 3);
            Refresh_Button.MinimumSize = new Size(111, 35);
            Refresh_Button.Name = "Refresh_Button";
            Refresh_Button.Size = new Size(111, 35);
            Refresh_Button.TabIndex = 0;
            Refresh_Button.Text = "&Refresh";
            Main_TtoolTip.SetToolTip(Refresh_Button, "Refresh the Document Types list");
            Refresh_Button.UseVisualStyleBackColor = true;
            Refresh_Button.Click += Refresh_Button_Click;
            // 
            // DocumentType_ListView
            // 
            DocumentType_ListView.Columns.AddRange(new ColumnHeader[] { Main_ColumnHeader });
            Main_TableLayoutPanel.SetColumnSpan(DocumentType_ListView, 2);
            DocumentType_ListView.Dock = DockStyle.Fill;
            DocumentType_ListView.HeaderStyle = ColumnHeaderStyle.None;
            DocumentType_ListView.HideSelection = false;
            DocumentType_ListView.Location = new Point(3, 3);
            DocumentType_ListView.MultiSelect = false;
            DocumentType_ListView.Name = "DocumentType_ListView";
            DocumentType_ListView.Size = new Size(506, 459);
            DocumentType_ListView.TabIndex = 0;
            DocumentType_ListView.UseCompatibleStateImageBehavior = false;
            DocumentType_ListView.View = View.Details;
            DocumentType_ListView.SelectedIndexChanged += DocumentType_ListView_SelectedIndexChanged;
            DocumentType_ListView.DoubleClick += DocumentType_ListView_DoubleClick;
            // 
            // Main_ColumnHeader
            // 
            Main_ColumnHeader.Text = "";
            // 
            // Keywords_ImageList
            // 
            Keywords_ImageList.ImageStream = (ImageListStreamer)resources.GetObject("Keywords_ImageList.ImageStream");
            Keywords_ImageList.TransparentColor = Color.Transparent;
            Keywords_ImageList.Images.SetKeyName(0, "ObjectiveKeywords.bmp");
            Keywords_ImageList.Images.SetKeyName(1, "ObjectiveKeyword.bmp");
            // 
            // RalroTroDocTypeBrowse_Form
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(512, 512);
            Controls.Add(Main_TableLayoutPanel);
            Font = new Font("Microsoft Sans Serif", 9F);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "RalroTroDocTypeBrowse_Form";
            Text = "PriraTor - Select Document Type";
            Load += RalroTroDocTypeBrowse_Form_Load;
            Main_TableLayoutPanel.ResumeLayout(false);
            Main_TableLayoutPanel.PerformLayout();
            Buttons_FlowLayoutPanel.ResumeLayout(false);
            Buttons_FlowLayoutPanel.PerformLayout();
            Refresh_FlowLayoutPanel.ResumeLayout(false);
            Refresh_FlowLayoutPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
