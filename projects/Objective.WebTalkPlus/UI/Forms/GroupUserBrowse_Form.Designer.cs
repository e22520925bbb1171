namespace PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms
{
    partial class GroupUserBrowse_Form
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
            if(disposing && (components != null))
            {
                this.components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupUserBrowse_Form));
            Main_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            Objective_TreeView = new System.Windows.Forms.TreeView();
            Objective_ImageList = new System.Windows.Forms.ImageList();
            Buttons_FlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            Close_Button = new System.Windows.Forms.Button();
            Select_Button = new System.Windows.Forms.Button();
            SelectedItem_Label = new System.Windows.Forms.Label();
            Main_TableLayoutPanel.SuspendLayout();
            Buttons_FlowLayoutPanel.SuspendLayout();
            SuspendLayout();
            // 
            // Main_TableLayoutPanel
            // 
            Main_TableLayoutPanel.AutoSize = true;
            Main_TableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Main_TableLayoutPanel.ColumnCount = 2;
            Main_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            Main_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            Main_TableLayoutPanel.Controls.Add(Objective_TreeView, 0, 0);
            Main_TableLayoutPanel.Controls.Add(Buttons_FlowLayoutPanel, 1, 1);
            Main_TableLayoutPanel.Controls.Add(SelectedItem_Label, 0, 1);
            Main_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            Main_TableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            Main_TableLayoutPanel.Name = "Main_TableLayoutPanel";
            Main_TableLayoutPanel.RowCount = 2;
            Main_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            Main_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            Main_TableLayoutPanel.Size = new System.Drawing.Size(433, 462);
            Main_TableLayoutPanel.TabIndex = 0;
            // 
            // Objective_TreeView
            // 
            Main_TableLayoutPanel.SetColumnSpan(Objective_TreeView, 2);
            Objective_TreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            Objective_TreeView.HideSelection = false;
            Objective_TreeView.ImageIndex = 0;
            Objective_TreeView.ImageList = Objective_ImageList;
            Objective_TreeView.Location = new System.Drawing.Point(3, 3);
            Objective_TreeView.Name = "Objective_TreeView";
            Objective_TreeView.SelectedImageIndex = 0;
            Objective_TreeView.Size = new System.Drawing.Size(427, 414);
            Objective_TreeView.TabIndex = 0;
            Objective_TreeView.AfterSelect += Objective_TreeView_AfterSelect;
            Objective_TreeView.NodeMouseDoubleClick += Objective_TreeView_NodeMouseDoubleClick;
            Objective_TreeView.KeyUp += Objective_TreeView_KeyUp;
            // 
            // Objective_ImageList
            // 
            Objective_ImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            Objective_ImageList.ImageSize = new System.Drawing.Size(16, 16);
            Objective_ImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // Buttons_FlowLayoutPanel
            // 
            Buttons_FlowLayoutPanel.AutoSize = true;
            Buttons_FlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Buttons_FlowLayoutPanel.Controls.Add(Close_Button);
            Buttons_FlowLayoutPanel.Controls.Add(Select_Button);
            Buttons_FlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            Buttons_FlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            Buttons_FlowLayoutPanel.Location = new System.Drawing.Point(228, 423);
            Buttons_FlowLayoutPanel.Name = "Buttons_FlowLayoutPanel";
            Buttons_FlowLayoutPanel.Size = new System.Drawing.Size(202, 36);
            Buttons_FlowLayoutPanel.TabIndex = 2;
            Buttons_FlowLayoutPanel.WrapContents = false;
            // 
            // Close_Button
            // 
            Close_Button.AutoSize = true;
            Close_Button.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Close_Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            Close_Button.Location = new System.Drawing.Point(104, 3);
            Close_Button.MinimumSize = new System.Drawing.Size(95, 30);
            Close_Button.Name = "Close_Button";
            Close_Button.Size = new System.Drawing.Size(95, 30);
            Close_Button.TabIndex = 1;
            Close_Button.Text = "&Close";
            Close_Button.UseVisualStyleBackColor = true;
            // 
            // Select_Button
            // 
            Select_Button.AutoSize = true;
            Select_Button.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Select_Button.Location = new System.Drawing.Point(3, 3);
            Select_Button.MinimumSize = new System.Drawing.Size(95, 30);
            Select_Button.Name = "Select_Button";
            Select_Button.Size = new System.Drawing.Size(95, 30);
            Select_Button.TabIndex = 0;
            Select_Button.Text = "&Select";
            Select_Button.UseVisualStyleBackColor = true;
            Select_Button.Click += Select_Button_Click;
            // 
            // SelectedItem_Label
            // 
            SelectedItem_Label.Anchor = System.Windows.Forms.AnchorStyles.Left;
            SelectedItem_Label.AutoSize = true;
            SelectedItem_Label.Location = new System.Drawing.Point(3, 434);
            SelectedItem_Label.Margin = new System.Windows.Forms.Padding(3, 0, 30, 0);
            SelectedItem_Label.Name = "SelectedItem_Label";
            SelectedItem_Label.Size = new System.Drawing.Size(181, 13);
            SelectedItem_Label.TabIndex = 1;
            SelectedItem_Label.Text = "                                                          ";
            // 
            // GroupUserBrowse_Form
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = Close_Button;
            ClientSize = new System.Drawing.Size(433, 462);
            Controls.Add(Main_TableLayoutPanel);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "GroupUserBrowse_Form";
            Text = "PriraTor - Select Objective User/Group";
            Load += GroupUserBrowseForm_Load;
            Main_TableLayoutPanel.ResumeLayout(false);
            Main_TableLayoutPanel.PerformLayout();
            Buttons_FlowLayoutPanel.ResumeLayout(false);
            Buttons_FlowLayoutPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel Main_TableLayoutPanel;
        private System.Windows.Forms.TreeView Objective_TreeView;
        private System.Windows.Forms.FlowLayoutPanel Buttons_FlowLayoutPanel;
        private System.Windows.Forms.Button Close_Button;
        private System.Windows.Forms.Button Select_Button;
        private System.Windows.Forms.ImageList Objective_ImageList;
        private System.Windows.Forms.Label SelectedItem_Label;
    }
}
