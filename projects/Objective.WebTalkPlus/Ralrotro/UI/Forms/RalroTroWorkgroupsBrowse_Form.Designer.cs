using System.Windows.Forms;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.UI.Forms
{
    partial class RalroTroWorkgroupsBrowse_Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RalroTroWorkgroupsBrowse_Form));
            this.Keywords_ImageList = new ImageList(this.components);
            this.Main_ToolTip = new ToolTip(this.components);
            this.Main_TableLayoutPanel = new TableLayoutPanel();
            this.Refresh_FlowLayoutPanel = new FlowLayoutPanel();
            this.Refresh_Button = new Button();
            this.Buttons_FlowLayoutPanel = new FlowLayoutPanel();
            this.Close_Button = new Button();
            this.Select_Button = new Button();
            this.Workgroups_ListView = new ListView();
            this.Main_ColumnHeader = new ColumnHeader();
            this.Main_TableLayoutPanel.SuspendLayout();
            this.Refresh_FlowLayoutPanel.SuspendLayout();
            this.Buttons_FlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Keywords_ImageList
            // 
            this.Keywords_ImageList.ImageStream = ((ImageListStreamer)(resources.GetObject("Keywords_ImageList.ImageStream")));
            this.Keywords_ImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.Keywords_ImageList.Images.SetKeyName(0, "ObjectiveKeywords.bmp");
            this.Keywords_ImageList.Images.SetKeyName(1, "ObjectiveKeyword.bmp");
            // 
            // Close_Button
            // 
            this.Close_Button.AutoSize = true;
            this.Close_Button.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Close_Button.DialogResult = DialogResult.Cancel;
            this.Close_Button.Location = new System.Drawing.Point(269, 3);
            this.Close_Button.MinimumSize = new System.Drawing.Size(111, 35);
            this.Close_Button.Name = "Close_Button";
            this.Close_Button.Size = new System.Drawing.Size(111, 35);
            this.Close_Button.TabIndex = 1;
            this.Close_Button.Text = "&Close";
            this.Main_ToolTip.SetToolTip(this.Close_Button, "Close without selecting an item");
            this.Close_Button.UseVisualStyleBackColor = true;
            // 
            // Select_Button
            // 
            this.Select_Button.AutoSize = true;
            this.Select_Button.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Select_Button.Location = new System.Drawing.Point(152, 3);
            this.Select_Button.MinimumSize = new System.Drawing.Size(111, 35);
            this.Select_Button.Name = "Select_Button";
            this.Select_Button.Size = new System.Drawing.Size(111, 35);
            this.Select_Button.TabIndex = 0;
            this.Select_Button.Text = "&Select";
            this.Main_ToolTip.SetToolTip(this.Select_Button, "Select a workgroup and close");
            this.Select_Button.UseVisualStyleBackColor = true;
            this.Select_Button.Click += this.Select_Button_Click;
            // 
            // Refresh_Button
            // 
            this.Refresh_Button.AutoSize = true;
            this.Refresh_Button.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Refresh_Button.Location = new System.Drawing.Point(3, 3);
            this.Refresh_Button.MinimumSize = new System.Drawing.Size(111, 35);
            this.Refresh_Button.Name = "Refresh_Button";
            this.Refresh_Button.Size = new System.Drawing.Size(111, 35);
            this.Refresh_Button.TabIndex = 0;
            this.Refresh_Button.Text = "&Refresh";
            this.Main_ToolTip.SetToolTip(this.Refresh_Button, "Refresh the Workgroups list");
            this.Refresh_Button.UseVisualStyleBackColor = true;
            this.Refresh_Button.Click += this.Refresh_Button_Click;
            // 
            // Main_TableLayoutPanel
            // 
            this.Main_TableLayoutPanel.AutoSize = true;
            this.Main_TableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Main_TableLayoutPanel.ColumnCount = 2;
            this.Main_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.Main_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.Main_TableLayoutPanel.Controls.Add(this.Buttons_FlowLayoutPanel, 1, 1);
            this.Main_TableLayoutPanel.Controls.Add(this.Refresh_FlowLayoutPanel, 0, 1);
            this.Main_TableLayoutPanel.Controls.Add(this.Workgroups_ListView, 0, 0);
            this.Main_TableLayoutPanel.Dock = DockStyle.Fill;
            this.Main_TableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.Main_TableLayoutPanel.Name = "Main_TableLayoutPanel";
            this.Main_TableLayoutPanel.RowCount = 2;
            this.Main_TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.Main_TableLayoutPanel.RowStyles.Add(new RowStyle());
            this.Main_TableLayoutPanel.Size = new System.Drawing.Size(512, 512);
            this.Main_TableLayoutPanel.TabIndex = 0;
            // 
            // Refresh_FlowLayoutPanel
            // 
            this.Refresh_FlowLayoutPanel.AutoSize = true;
            this.Refresh_FlowLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Refresh_FlowLayoutPanel.Controls.Add(this.Refresh_Button);
            this.Refresh_FlowLayoutPanel.Dock = DockStyle.Fill;
            this.Refresh_FlowLayoutPanel.Location = new System.Drawing.Point(3, 468);
            this.Refresh_FlowLayoutPanel.Name = "Refresh_FlowLayoutPanel";
            this.Refresh_FlowLayoutPanel.Size = new System.Drawing.Size(117, 41);
            this.Refresh_FlowLayoutPanel.TabIndex = 1;
            this.Refresh_FlowLayoutPanel.WrapContents = false;
            // 
            // Buttons_FlowLayoutPanel
            // 
            this.Buttons_FlowLayoutPanel.AutoSize = true;
            this.Buttons_FlowLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Buttons_FlowLayoutPanel.Controls.Add(this.Close_Button);
            this.Buttons_FlowLayoutPanel.Controls.Add(this.Select_Button);
            this.Buttons_FlowLayoutPanel.Dock = DockStyle.Fill;
            this.Buttons_FlowLayoutPanel.FlowDirection = FlowDirection.RightToLeft;
            this.Buttons_FlowLayoutPanel.Location = new System.Drawing.Point(126, 468);
            this.Buttons_FlowLayoutPanel.Name = "Buttons_FlowLayoutPanel";
            this.Buttons_FlowLayoutPanel.Size = new System.Drawing.Size(383, 41);
            this.Buttons_FlowLayoutPanel.TabIndex = 2;
            this.Buttons_FlowLayoutPanel.WrapContents = false;
            // 
            // Workgroups_ListView
            // 
            this.Main_TableLayoutPanel.SetColumnSpan(this.Workgroups_ListView, 2);
            this.Workgroups_ListView.Columns.AddRange(new ColumnHeader[] { this.Main_ColumnHeader });
            this.Workgroups_ListView.Dock = DockStyle.Fill;
            this.Workgroups_ListView.HeaderStyle = ColumnHeaderStyle.None;
            this.Workgroups_ListView.HideSelection = false;
            this.Workgroups_ListView.Location = new System.Drawing.Point(3, 3);
            this.Workgroups_ListView.MultiSelect = false;
            this.Workgroups_ListView.Name = "Workgroups_ListView";
            this.Workgroups_ListView.Size = new System.Drawing.Size(506, 459);
            this.Workgroups_ListView.TabIndex = 0;
            this.Workgroups_ListView.UseCompatibleStateImageBehavior = false;
            this.Workgroups_ListView.View = View.Details;
            this.Workgroups_ListView.SelectedIndexChanged += new System.EventHandler(this.DocumentType_ListView_SelectedIndexChanged);
            this.Workgroups_ListView.DoubleClick += new System.EventHandler(this.DocumentType_ListView_DoubleClick);
            // 
            // Main_ColumnHeader
            // 
            this.Main_ColumnHeader.Text = "";
            this.Main_ColumnHeader.Width = 300;
            // 
            // RalroTroWorkgroupsBrowse_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(512, 512);
            this.Controls.Add(this.Main_TableLayoutPanel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RalroTroWorkgroupsBrowse_Form";
            this.Text = "PriraTor - Select Workgroup";
            this.Load += this.RalroTroWorkgroupsBrowse_Form_Load;
            this.Main_TableLayoutPanel.ResumeLayout(false);
            this.Main_TableLayoutPanel.PerformLayout();
            this.Refresh_FlowLayoutPanel.ResumeLayout(false);
            this.Refresh_FlowLayoutPanel.PerformLayout();
            this.Buttons_FlowLayoutPanel.ResumeLayout(false);
            this.Buttons_FlowLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ImageList Keywords_ImageList;
        private ListView Workgroups_ListView;
        private ToolTip Main_ToolTip;
        private ColumnHeader Main_ColumnHeader;
        private TableLayoutPanel Main_TableLayoutPanel;
        private FlowLayoutPanel Buttons_FlowLayoutPanel;
        private Button Close_Button;
        private Button Select_Button;
        private FlowLayoutPanel Refresh_FlowLayoutPanel;
        private Button Refresh_Button;
    }
}
