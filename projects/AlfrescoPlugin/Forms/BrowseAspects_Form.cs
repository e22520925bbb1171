/*
 * Shows a modal dialog that lists the aspects of the first repository the connector reports. The
 * user checks any number of them and, by highlighting one, views its properties. ShowForm stores
 * the connector and shows the dialog, and the Shown handler then reads that connector to fetch the
 * aspects. Each aspect row keeps its AspectInfo in Tag, and both the property view and
 * SelectedItems read the aspect back from there. After the dialog closes, callers read
 * SelectedItems, which gathers the checked rows, not the highlighted one.
 */
using PriraTor.PluginUtils.Common;
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlfrescoPlugin.Forms
{
    using AlfrescoPlugin.Alfresco;

    public class BrowseAspects_Form : PriraTor.PluginUtils.Forms.BaseForm
    {
        AlfrescoPlugin.Alfresco.IConnector _alfrescoProxy;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Button Cancel_Button;
        private Button OK_Button;
        private ListView Aspects_ListView;
        private ColumnHeader Name_ColumnHeader;
        private ColumnHeader Title_ColumnHeader;
        private ListView Properties_ListView;
        private ColumnHeader columnHeader2;
        private Label Aspects_Label;
        private Label Properties_Label;
        private TableLayoutPanel tableLayoutPanel2;
  
        public BrowseAspects_Form(PriraTor.PluginUtils.Common.PluginSettings settings, PriraTor.PluginUtils.Common.PluginLogger logger) : base(settings, logger)
        {
            this.InitializeComponent();           
        }

        /// <summary>
        /// The connector has to be stored before ShowDialog, because the Shown handler runs during
        /// ShowDialog and reads _alfrescoProxy.
        /// </summary>
        internal DialogResult ShowForm(SettingStores settings_store, IConnector alfresco_proxy)
        {
            this.SettingsStore = settings_store;
            _alfrescoProxy = alfresco_proxy;

            return this.ShowDialog();
        }

        private void BrowseAspects_Form_Shown(object sender, EventArgs e)
        {
            FormUtil.SetWaitCursor(this);

            try
            {
                _pluginLogger.LogInfoNormal("BrowseAspects_Form Shown");

                _pluginLogger.LogInfoNormal("Getting Aspects list");

                // Only the first repository id is used. An empty array throws here, and the catch
                // logs the error and shows its message, leaving the aspect list empty.
                var repository_id = _alfrescoProxy.GetRepositoryIds()[0];
                var aspects = _alfrescoProxy.GetAspects(repository_id);

                Aspects_ListView.BeginUpdate();
                try
                {
                    Aspects_ListView.Items.Clear();

                    foreach(var aspect_info in aspects)
                    {
                        // Aspects with no title are skipped, so they can be neither checked nor
                        // browsed. The title fills the first column and the Id goes under the
                        // column labelled "Name".
                        if (!string.IsNullOrEmpty(aspect_info.Title))
                        {
                            var list_item = new ListViewItem(aspect_info.Title);
                            list_item.SubItems.Add(aspect_info.Id);
                            list_item.Tag = aspect_info;

                            Aspects_ListView.Items.Add(list_item);
                        }
                    }

                    // The ListView sorts on item text, which is the title, so rows appear
                    // alphabetically by title.
                    Aspects_ListView.Sorting = SortOrder.Ascending;
                    Aspects_ListView.Sort();
                }
                finally
                {
                    Aspects_ListView.EndUpdate();
                }
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);

                MessageBox.Show(ex.Message);
            }
            finally
            {
                FormUtil.SetDefaultCursor(this);
            }
        }  

        private void Aspects_ListView_SelectedIndexChanged(object sender, EventArgs e)
        {                        
            Properties_ListView.BeginUpdate();
            try
            {
                Properties_ListView.Items.Clear();

                // If no row is highlighted, or more than one, the property list stays empty after
                // the Clear above.
                if (Aspects_ListView.SelectedItems.Count == 1)
                {
                    // The cast relies on the Shown handler having put an AspectInfo in every row's
                    // Tag.
                    var aspect_info = (AspectInfo)Aspects_ListView.SelectedItems[0].Tag;

                    if (aspect_info.Properties != null)
                    {
                        foreach(var property_info in aspect_info.Properties)
                        {
                            ListViewItem list_item = new ListViewItem(property_info.Title);
                            Properties_ListView.Items.Add(list_item);
                        }
                    }
                }

                Properties_ListView.Sorting = SortOrder.Ascending;
                Properties_ListView.Sort();
            }
            finally
            {
                Properties_ListView.EndUpdate();
            }
        }

        private void OK_Button_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;

            this.Close();
        }

        private void Cancel_Button_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;

            this.Close();
        }

        internal  IEnumerable<AspectInfo> SelectedItems
        {
            // The query is lazy, so it reads the check boxes each time it is enumerated. The OK
            // button does not require any box to be checked, so the result may be empty.
            get { return (from item in Aspects_ListView.Items.OfType<ListViewItem>() where item.Checked select (AspectInfo)item.Tag); }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Aspects_ListView has check boxes for the choice. Properties_ListView is display only and
        /// allows a single selection.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(BrowseAspects_Form));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.Cancel_Button = new Button();
            this.OK_Button = new Button();
            this.Aspects_ListView = new ListView();
            this.Title_ColumnHeader = new ColumnHeader();
            this.Name_ColumnHeader = new ColumnHeader();
            this.Properties_ListView = new ListView();
            this.columnHeader2 = new ColumnHeader();
            this.Aspects_Label = new Label();
            this.Properties_Label = new Label();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();

            this.tableLayoutPanel1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.Cancel_Button, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.OK_Button, 0, 0);
            this.tableLayoutPanel1.Location = new Point(636, 233);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new Size(172, 36);
            this.tableLayoutPanel1.TabIndex = 2;

            this.Cancel_Button.AutoSize = true;
            this.Cancel_Button.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Cancel_Button.Location = new Point(89, 3);
            this.Cancel_Button.MinimumSize = new Size(80, 30);
            this.Cancel_Button.Name = "Cancel_Button";
            this.Cancel_Button.Size = new Size(80, 30);
            this.Cancel_Button.TabIndex = 1;
            this.Cancel_Button.Text = "Cancel";
            this.Cancel_Button.UseVisualStyleBackColor = true;
            this.Cancel_Button.Click += new EventHandler(this.Cancel_Button_Click);

            this.OK_Button.AutoSize = true;
            this.OK_Button.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.OK_Button.Location = new Point(3, 3);
            this.OK_Button.MinimumSize = new Size(80, 30);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new Size(80, 30);
            this.OK_Button.TabIndex = 0;
            this.OK_Button.Text = "OK";
            this.OK_Button.UseVisualStyleBackColor = true;
            this.OK_Button.Click += new EventHandler(this.OK_Button_Click);

            this.Aspects_ListView.CheckBoxes = true;
            this.Aspects_ListView.Columns.AddRange(new ColumnHeader[] { this.Title_ColumnHeader, this.Name_ColumnHeader });
            this.Aspects_ListView.Cursor = Cursors.Default;
            this.Aspects_ListView.Dock = DockStyle.Fill;
            this.Aspects_ListView.GridLines = true;
            this.Aspects_ListView.HideSelection = false;
            this.Aspects_ListView.Location = new Point(3, 19);
            this.Aspects_ListView.Name = "Aspects_ListView";
            this.Aspects_ListView.ShowGroups = false;
            this.Aspects_ListView.Size = new Size(537, 193);
            this.Aspects_ListView.TabIndex = 3;
            this.Aspects_ListView.UseCompatibleStateImageBehavior = false;
            this.Aspects_ListView.View = View.Details;
            this.Aspects_ListView.SelectedIndexChanged += new EventHandler(this.Aspects_ListView_SelectedIndexChanged);

            this.Title_ColumnHeader.Text = "Title";
            this.Title_ColumnHeader.Width = 140;

            this.Name_ColumnHeader.Text = "Name";
            this.Name_ColumnHeader.Width = 393;

            this.Properties_ListView.Columns.AddRange(new ColumnHeader[] { this.columnHeader2 });
            this.Properties_ListView.Cursor = Cursors.Default;
            this.Properties_ListView.Dock = DockStyle.Fill;
            this.Properties_ListView.GridLines = true;
            this.Properties_ListView.HideSelection = false;
            this.Properties_ListView.Location = new Point(566, 19);
            this.Properties_ListView.MultiSelect = false;
            this.Properties_ListView.Name = "Properties_ListView";
            this.Properties_ListView.ShowGroups = false;
            this.Properties_ListView.Size = new Size(227, 193);
            this.Properties_ListView.TabIndex = 4;
            this.Properties_ListView.UseCompatibleStateImageBehavior = false;
            this.Properties_ListView.View = View.Details;

            this.columnHeader2.Text = "Title";
            this.columnHeader2.Width = 223;

            this.Aspects_Label.AutoSize = true;
            this.Aspects_Label.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.Aspects_Label.Location = new Point(3, 0);
            this.Aspects_Label.Name = "Aspects_Label";
            this.Aspects_Label.Size = new Size(57, 16);
            this.Aspects_Label.TabIndex = 5;
            this.Aspects_Label.Text = "Aspects";

            this.Properties_Label.AutoSize = true;
            this.Properties_Label.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.Properties_Label.Location = new Point(566, 0);
            this.Properties_Label.Name = "Properties_Label";
            this.Properties_Label.Size = new Size(140, 16);
            this.Properties_Label.TabIndex = 6;
            this.Properties_Label.Text = "Properties (View Only)";

            this.tableLayoutPanel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            this.tableLayoutPanel2.Controls.Add(this.Aspects_Label, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.Aspects_ListView, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.Properties_ListView, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.Properties_Label, 2, 0);
            this.tableLayoutPanel2.Location = new Point(12, 12);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.Size = new Size(796, 215);
            this.tableLayoutPanel2.TabIndex = 7;

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(820, 281);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "BrowseAspects_Form";
            this.Text = "Select an aspect";
            this.Shown += new EventHandler(this.BrowseAspects_Form_Shown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
