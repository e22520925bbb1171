namespace PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms
{
    partial class WorkflowBrowse_Form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkflowBrowse_Form));
            this.Main_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.Buttons_FlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.Cancel_Button = new System.Windows.Forms.Button();
            this.Save_Button = new System.Windows.Forms.Button();
            this.SelectObjectType_GroupBox = new System.Windows.Forms.GroupBox();
            this.ObjectType_ComboBox = new System.Windows.Forms.ComboBox();
            this.SelectWorkflow_GroupBox = new System.Windows.Forms.GroupBox();
            this.Workflow_ComboBox = new System.Windows.Forms.ComboBox();
            this.ChangeSlipOwner_GroupBox = new System.Windows.Forms.GroupBox();
            this.SlipOwner_ComboBox = new System.Windows.Forms.ComboBox();
            this.AddSlipTitlePrefix_GroupBox = new System.Windows.Forms.GroupBox();
            this.SlipTitlePrefix_TextBox = new System.Windows.Forms.TextBox();
            this.AddSlipComment_GroupBox = new System.Windows.Forms.GroupBox();
            this.SlipComment_TextBox = new System.Windows.Forms.TextBox();
            this.Main_TableLayoutPanel.SuspendLayout();
            this.Buttons_FlowLayoutPanel.SuspendLayout();
            this.SelectObjectType_GroupBox.SuspendLayout();
            this.SelectWorkflow_GroupBox.SuspendLayout();
            this.ChangeSlipOwner_GroupBox.SuspendLayout();
            this.AddSlipTitlePrefix_GroupBox.SuspendLayout();
            this.AddSlipComment_GroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // Main_TableLayoutPanel
            // 
            this.Main_TableLayoutPanel.AutoSize = true;
            this.Main_TableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Main_TableLayoutPanel.ColumnCount = 1;
            this.Main_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Main_TableLayoutPanel.Controls.Add(this.Buttons_FlowLayoutPanel, 0, 5);
            this.Main_TableLayoutPanel.Controls.Add(this.SelectObjectType_GroupBox, 0, 0);
            this.Main_TableLayoutPanel.Controls.Add(this.SelectWorkflow_GroupBox, 0, 1);
            this.Main_TableLayoutPanel.Controls.Add(this.ChangeSlipOwner_GroupBox, 0, 2);
            this.Main_TableLayoutPanel.Controls.Add(this.AddSlipTitlePrefix_GroupBox, 0, 3);
            this.Main_TableLayoutPanel.Controls.Add(this.AddSlipComment_GroupBox, 0, 4);
            this.Main_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Main_TableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.Main_TableLayoutPanel.Name = "Main_TableLayoutPanel";
            this.Main_TableLayoutPanel.RowCount = 6;
            this.Main_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Main_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Main_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Main_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Main_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Main_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Main_TableLayoutPanel.Size = new System.Drawing.Size(425, 385);
            this.Main_TableLayoutPanel.TabIndex = 0;
            // 
            // Buttons_FlowLayoutPanel
            // 
            this.Buttons_FlowLayoutPanel.AutoSize = true;
            this.Buttons_FlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Buttons_FlowLayoutPanel.Controls.Add(this.Cancel_Button);
            this.Buttons_FlowLayoutPanel.Controls.Add(this.Save_Button);
            this.Buttons_FlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Buttons_FlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.Buttons_FlowLayoutPanel.Location = new System.Drawing.Point(3, 341);
            this.Buttons_FlowLayoutPanel.Name = "Buttons_FlowLayoutPanel";
            this.Buttons_FlowLayoutPanel.Size = new System.Drawing.Size(419, 41);
            this.Buttons_FlowLayoutPanel.TabIndex = 5;
            this.Buttons_FlowLayoutPanel.WrapContents = false;
            // 
            // Cancel_Button
            // 
            this.Cancel_Button.AutoSize = true;
            this.Cancel_Button.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Cancel_Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel_Button.Location = new System.Drawing.Point(305, 3);
            this.Cancel_Button.MinimumSize = new System.Drawing.Size(111, 35);
            this.Cancel_Button.Name = "Cancel_Button";
            this.Cancel_Button.Size = new System.Drawing.Size(111, 35);
            this.Cancel_Button.TabIndex = 1;
            this.Cancel_Button.Text = "&Cancel";
            this.Cancel_Button.UseVisualStyleBackColor = true;
            // 
            // Save_Button
            // 
            this.Save_Button.AutoSize = true;
            this.Save_Button.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Save_Button.Enabled = false;
            this.Save_Button.Location = new System.Drawing.Point(188, 3);
            this.Save_Button.MinimumSize = new System.Drawing.Size(111, 35);
            this.Save_Button.Name = "Save_Button";
            this.Save_Button.Size = new System.Drawing.Size(111, 35);
            this.Save_Button.TabIndex = 0;
            this.Save_Button.Text = "&Save";
            this.Save_Button.UseVisualStyleBackColor = true;
            this.Save_Button.Click += new System.EventHandler(this.Save_Button_Click);
            // 
            // SelectObjectType_GroupBox
            // 
            this.SelectObjectType_GroupBox.AutoSize = true;
            this.SelectObjectType_GroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.SelectObjectType_GroupBox.Controls.Add(this.ObjectType_ComboBox);
            this.SelectObjectType_GroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SelectObjectType_GroupBox.Location = new System.Drawing.Point(3, 3);
            this.SelectObjectType_GroupBox.Name = "SelectObjectType_GroupBox";
            this.SelectObjectType_GroupBox.Size = new System.Drawing.Size(419, 43);
            this.SelectObjectType_GroupBox.TabIndex = 0;
            this.SelectObjectType_GroupBox.TabStop = false;
            this.SelectObjectType_GroupBox.Text = "Select An Object Type";
            // 
            // ObjectType_ComboBox
            // 
            this.ObjectType_ComboBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.ObjectType_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ObjectType_ComboBox.FormattingEnabled = true;
            this.ObjectType_ComboBox.Location = new System.Drawing.Point(3, 17);
            this.ObjectType_ComboBox.Name = "ObjectType_ComboBox";
            this.ObjectType_ComboBox.Size = new System.Drawing.Size(413, 23);
            this.ObjectType_ComboBox.TabIndex = 0;
            this.ObjectType_ComboBox.SelectedIndexChanged += new System.EventHandler(this.ObjectType_ComboBox_SelectedIndexChanged);
            // 
            // SelectWorkflow_GroupBox
            // 
            this.SelectWorkflow_GroupBox.AutoSize = true;
            this.SelectWorkflow_GroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.SelectWorkflow_GroupBox.Controls.Add(this.Workflow_ComboBox);
            this.SelectWorkflow_GroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SelectWorkflow_GroupBox.Location = new System.Drawing.Point(3, 52);
            this.SelectWorkflow_GroupBox.Name = "SelectWorkflow_GroupBox";
            this.SelectWorkflow_GroupBox.Size = new System.Drawing.Size(419, 43);
            this.SelectWorkflow_GroupBox.TabIndex = 1;
            this.SelectWorkflow_GroupBox.TabStop = false;
            this.SelectWorkflow_GroupBox.Text = "Select A Workflow";
            // 
            // Workflow_ComboBox
            // 
            this.Workflow_ComboBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.Workflow_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Workflow_ComboBox.FormattingEnabled = true;
            this.Workflow_ComboBox.Location = new System.Drawing.Point(3, 17);
            this.Workflow_ComboBox.Name = "Workflow_ComboBox";
            this.Workflow_ComboBox.Size = new System.Drawing.Size(413, 23);
            this.Workflow_ComboBox.TabIndex = 0;
            this.Workflow_ComboBox.SelectedIndexChanged += new System.EventHandler(this.Workflow_ComboBox_SelectedIndexChanged);
            // 
            // ChangeSlipOwner_GroupBox
            // 
            this.ChangeSlipOwner_GroupBox.AutoSize = true;
            this.ChangeSlipOwner_GroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ChangeSlipOwner_GroupBox.Controls.Add(this.SlipOwner_ComboBox);
            this.ChangeSlipOwner_GroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChangeSlipOwner_GroupBox.Enabled = false;
            this.ChangeSlipOwner_GroupBox.Location = new System.Drawing.Point(3, 101);
            this.ChangeSlipOwner_GroupBox.Name = "ChangeSlipOwner_GroupBox";
            this.ChangeSlipOwner_GroupBox.Size = new System.Drawing.Size(419, 43);
            this.ChangeSlipOwner_GroupBox.TabIndex = 2;
            this.ChangeSlipOwner_GroupBox.TabStop = false;
            this.ChangeSlipOwner_GroupBox.Text = "Change Slip Owner";
            // 
            // SlipOwner_ComboBox
            // 
            this.SlipOwner_ComboBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.SlipOwner_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SlipOwner_ComboBox.FormattingEnabled = true;
            this.SlipOwner_ComboBox.Location = new System.Drawing.Point(3, 17);
            this.SlipOwner_ComboBox.Name = "SlipOwner_ComboBox";
            this.SlipOwner_ComboBox.Size = new System.Drawing.Size(413, 23);
            this.SlipOwner_ComboBox.TabIndex = 0;
            // 
            // AddSlipTitlePrefix_GroupBox
            // 
            this.AddSlipTitlePrefix_GroupBox.AutoSize = true;
            this.AddSlipTitlePrefix_GroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.AddSlipTitlePrefix_GroupBox.Controls.Add(this.SlipTitlePrefix_TextBox);
            this.AddSlipTitlePrefix_GroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AddSlipTitlePrefix_GroupBox.Enabled = false;
            this.AddSlipTitlePrefix_GroupBox.Location = new System.Drawing.Point(3, 150);
            this.AddSlipTitlePrefix_GroupBox.Name = "AddSlipTitlePrefix_GroupBox";
            this.AddSlipTitlePrefix_GroupBox.Size = new System.Drawing.Size(419, 41);
            this.AddSlipTitlePrefix_GroupBox.TabIndex = 3;
            this.AddSlipTitlePrefix_GroupBox.TabStop = false;
            this.AddSlipTitlePrefix_GroupBox.Text = "Add A Slip Title Prefix";
            // 
            // SlipTitlePrefix_TextBox
            // 
            this.SlipTitlePrefix_TextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.SlipTitlePrefix_TextBox.Location = new System.Drawing.Point(3, 17);
            this.SlipTitlePrefix_TextBox.Name = "SlipTitlePrefix_TextBox";
            this.SlipTitlePrefix_TextBox.Size = new System.Drawing.Size(413, 21);
            this.SlipTitlePrefix_TextBox.TabIndex = 0;
            // 
            // AddSlipComment_GroupBox
            // 
            this.AddSlipComment_GroupBox.AutoSize = true;
            this.AddSlipComment_GroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.AddSlipComment_GroupBox.Controls.Add(this.SlipComment_TextBox);
            this.AddSlipComment_GroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AddSlipComment_GroupBox.Enabled = false;
            this.AddSlipComment_GroupBox.Location = new System.Drawing.Point(3, 197);
            this.AddSlipComment_GroupBox.Name = "AddSlipComment_GroupBox";
            this.AddSlipComment_GroupBox.Size = new System.Drawing.Size(419, 138);
            this.AddSlipComment_GroupBox.TabIndex = 4;
            this.AddSlipComment_GroupBox.TabStop = false;
            this.AddSlipComment_GroupBox.Text = "Add A Slip Comment";
            // 
            // SlipComment_TextBox
            // 
            this.SlipComment_TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SlipComment_TextBox.Location = new System.Drawing.Point(3, 17);
            this.SlipComment_TextBox.Multiline = true;
            this.SlipComment_TextBox.Name = "SlipComment_TextBox";
            this.SlipComment_TextBox.Size = new System.Drawing.Size(413, 118);
            this.SlipComment_TextBox.TabIndex = 0;
            // 
            // WorkflowBrowse_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel_Button;
            this.ClientSize = new System.Drawing.Size(425, 385);
            this.Controls.Add(this.Main_TableLayoutPanel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WorkflowBrowse_Form";
            this.Text = "PriraTor - Insert Objective Workflow Item";
            this.Load += new System.EventHandler(this.WorkflowBrowseForm_Load);
            this.Main_TableLayoutPanel.ResumeLayout(false);
            this.Main_TableLayoutPanel.PerformLayout();
            this.Buttons_FlowLayoutPanel.ResumeLayout(false);
            this.Buttons_FlowLayoutPanel.PerformLayout();
            this.SelectObjectType_GroupBox.ResumeLayout(false);
            this.SelectWorkflow_GroupBox.ResumeLayout(false);
            this.ChangeSlipOwner_GroupBox.ResumeLayout(false);
            this.AddSlipTitlePrefix_GroupBox.ResumeLayout(false);
            this.AddSlipTitlePrefix_GroupBox.PerformLayout();
            this.AddSlipComment_GroupBox.ResumeLayout(false);
            this.AddSlipComment_GroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel Main_TableLayoutPanel;
        private System.Windows.Forms.FlowLayoutPanel Buttons_FlowLayoutPanel;
        private System.Windows.Forms.Button Cancel_Button;
        private System.Windows.Forms.Button Save_Button;
        private System.Windows.Forms.GroupBox SelectObjectType_GroupBox;
        private System.Windows.Forms.GroupBox SelectWorkflow_GroupBox;
        private System.Windows.Forms.GroupBox ChangeSlipOwner_GroupBox;
        private System.Windows.Forms.GroupBox AddSlipTitlePrefix_GroupBox;
        private System.Windows.Forms.GroupBox AddSlipComment_GroupBox;
        private System.Windows.Forms.ComboBox ObjectType_ComboBox;
        private System.Windows.Forms.ComboBox Workflow_ComboBox;
        private System.Windows.Forms.ComboBox SlipOwner_ComboBox;
        private System.Windows.Forms.TextBox SlipTitlePrefix_TextBox;
        private System.Windows.Forms.TextBox SlipComment_TextBox;
    }
}
