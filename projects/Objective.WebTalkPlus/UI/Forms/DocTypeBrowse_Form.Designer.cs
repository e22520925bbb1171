using System.Drawing;
using System.Windows.Forms;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms
{
    partial class DocTypeBrowse_Form
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocTypeBrowse_Form));
            this.Main_TableLayoutPanel = new TableLayoutPanel();
            this.Objective_TreeView = new TreeView();
            this.Objective_ImageList = new ImageList();
            this.Buttons_FlowLayoutPanel = new FlowLayoutPanel();
            this.Close_Button = new Button();
            this.Select_Button = new Button();
            this.Selection_Label = new Label();
            this.Main_TableLayoutPanel.SuspendLayout();
            this.Buttons_FlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // Main_TableLayoutPanel
            //
            this.Main_TableLayoutPanel.AutoSize = true;
            this.Main_TableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Main_TableLayoutPanel.ColumnCount = 2;
            this.Main_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.Main_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.Main_TableLayoutPanel.Controls.Add(this.Objective_TreeView, 0, 0);
            this.Main_TableLayoutPanel.Controls.Add(this.Buttons_FlowLayoutPanel, 1, 1);
            this.Main_TableLayoutPanel.Controls.Add(this.Selection_Label, 0, 1);
            this.Main_TableLayoutPanel.Dock = DockStyle.Fill;
            this.Main_TableLayoutPanel.Location = new Point(0, 0);
            this.Main_TableLayoutPanel.Name = "Main_TableLayoutPanel";
            this.Main_TableLayoutPanel.RowCount = 2;
            this.Main_TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.Main_TableLayoutPanel.RowStyles.Add(new RowStyle());
            this.Main_TableLayoutPanel.Size = new Size(405, 413);
            this.Main_TableLayoutPanel.TabIndex = 0;
            this.Main_TableLayoutPanel.SetColumnSpan(this.Objective_TreeView, 2);
            //
            // Objective_TreeView
            //
            this.Objective_TreeView.Dock = DockStyle.Fill;
            this.Objective_TreeView.HideSelection = false;
            this.Objective_TreeView.ImageIndex = 0;
            this.Objective_TreeView.ImageList = this.Objective_ImageList;
            this.Objective_TreeView.Location = new Point(3, 3);
            this.Objective_TreeView.Name = "Objective_TreeView";
            this.Objective_TreeView.SelectedImageIndex = 0;
            this.Objective_TreeView.Size = new Size(399, 365);
            this.Objective_TreeView.TabIndex = 0;
            this.Objective_TreeView.AfterSelect += new TreeViewEventHandler(this.Objective_TreeView_AfterSelect);
            this.Objective_TreeView.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.Objective_TreeView_NodeMouseDoubleClick);
            this.Objective_TreeView.KeyUp += new KeyEventHandler(this.Objective_TreeView_KeyUp);
            //
            // Objective_ImageList
            //
            this.Objective_ImageList.ColorDepth = ColorDepth.Depth8Bit;
            this.Objective_ImageList.ImageSize = new Size(16, 16);
            this.Objective_ImageList.TransparentColor = Color.Transparent;
            //
            // Buttons_FlowLayoutPanel
            //
            this.Buttons_FlowLayoutPanel.AutoSize = true;
            this.Buttons_FlowLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Buttons_FlowLayoutPanel.Controls.Add(this.Close_Button);
            this.Buttons_FlowLayoutPanel.Controls.Add(this.Select_Button);
            this.Buttons_FlowLayoutPanel.Dock = DockStyle.Fill;
            this.Buttons_FlowLayoutPanel.FlowDirection = FlowDirection.RightToLeft;
            this.Buttons_FlowLayoutPanel.Location = new Point(200, 374);
            this.Buttons_FlowLayoutPanel.Name = "Buttons_FlowLayoutPanel";
            this.Buttons_FlowLayoutPanel.Size = new Size(202, 36);
            this.Buttons_FlowLayoutPanel.TabIndex = 2;
            this.Buttons_FlowLayoutPanel.WrapContents = false;
            //
            // Close_Button
            //
            this.Close_Button.AutoSize = true;
            this.Close_Button.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Close_Button.DialogResult = DialogResult.Cancel;
            this.Close_Button.Location = new Point(104, 3);
            this.Close_Button.MinimumSize = new Size(95, 30);
            this.Close_Button.Name = "Close_Button";
            this.Close_Button.Size = new Size(95, 30);
            this.Close_Button.TabIndex = 1;
            this.Close_Button.Text = "&Close";
            this.Close_Button.UseVisualStyleBackColor = true;
            //
            // Select_Button
            //
            this.Select_Button.AutoSize = true;
            this.Select_Button.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Select_Button.Location = new Point(3, 3);
            this.Select_Button.MinimumSize = new Size(95, 30);
            this.Select_Button.Name = "Select_Button";
            this.Select_Button.Size = new Size(95, 30);
            this.Select_Button.TabIndex = 0;
            this.Select_Button.Text = "&Select";
            this.Select_Button.UseVisualStyleBackColor = true;
            this.Select_Button.Click += new System.EventHandler(this.Select_Button_Click);
            //
            // Selection_Label
            //
            this.Selection_Label.Anchor = AnchorStyles.Left;
            this.Selection_Label.AutoSize = true;
            this.Selection_Label.Location = new Point(3, 384);
            this.Selection_Label.Margin = new Padding(3, 0, 30, 0);
            this.Selection_Label.Name = "Selection_Label";
            this.Selection_Label.Size = new Size(124, 15);
            this.Selection_Label.TabIndex = 1;
            this.Selection_Label.Text = "                                       ";
            //
            // DocTypeBrowseForm
            //
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.Close_Button;
            this.ClientSize = new Size(405, 413);
            this.Controls.Add(this.Main_TableLayoutPanel);
            this.Font = new Font("Microsoft Sans Serif", 9F);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DocTypeBrowse_Form";
            this.Text = "PriraTor - Select Objective Document Type";
            this.Load += new System.EventHandler(this.DocTypeBrowseForm_Load);
            this.Main_TableLayoutPanel.ResumeLayout(false);
            this.Main_TableLayoutPanel.PerformLayout();
            this.Buttons_FlowLayoutPanel.ResumeLayout(false);
            this.Buttons_FlowLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private TableLayoutPanel Main_TableLayoutPanel;
        private TreeView Objective_TreeView;
        private FlowLayoutPanel Buttons_FlowLayoutPanel;
        private Button Close_Button;
        private Button Select_Button;
        private Label Selection_Label;
        private ImageList Objective_ImageList;
    }
}
