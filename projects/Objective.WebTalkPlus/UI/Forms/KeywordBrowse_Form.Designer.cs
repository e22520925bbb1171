namespace PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms;

partial class KeywordBrowse_Form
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
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KeywordBrowse_Form));
		Main_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
		Buttons_FlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
		Close_Button = new System.Windows.Forms.Button();
		Select_Button = new System.Windows.Forms.Button();
		SelectedItem_Label = new System.Windows.Forms.Label();
		Refresh_FlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
		Refresh_Button = new System.Windows.Forms.Button();
		Keyword_TreeView = new System.Windows.Forms.TreeView();
		Keywords_ImageList = new System.Windows.Forms.ImageList();
		Main_TableLayoutPanel.SuspendLayout();
		Buttons_FlowLayoutPanel.SuspendLayout();
		Refresh_FlowLayoutPanel.SuspendLayout();
		SuspendLayout();
		// 
		// Main_TableLayoutPanel
		// 
		Main_TableLayoutPanel.AutoSize = true;
		Main_TableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		Main_TableLayoutPanel.ColumnCount = 2;
		Main_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		Main_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
		Main_TableLayoutPanel.Controls.Add(Buttons_FlowLayoutPanel, 1, 1);
		Main_TableLayoutPanel.Controls.Add(Refresh_FlowLayoutPanel, 0, 1);
		Main_TableLayoutPanel.Controls.Add(Keyword_TreeView, 0, 0);
		Main_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		Main_TableLayoutPanel.Location = new System.Drawing.Point(0, 0);
		Main_TableLayoutPanel.Name = "Main_TableLayoutPanel";
		Main_TableLayoutPanel.RowCount = 2;
		Main_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
		Main_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		Main_TableLayoutPanel.Size = new System.Drawing.Size(512, 512);
		Main_TableLayoutPanel.TabIndex = 0;
		// 
		// Buttons_FlowLayoutPanel
		// 
		Buttons_FlowLayoutPanel.AutoSize = true;
		Buttons_FlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		Buttons_FlowLayoutPanel.Controls.Add(Close_Button);
		Buttons_FlowLayoutPanel.Controls.Add(Select_Button);
		Buttons_FlowLayoutPanel.Controls.Add(SelectedItem_Label);
		Buttons_FlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		Buttons_FlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
		Buttons_FlowLayoutPanel.Location = new System.Drawing.Point(126, 468);
		Buttons_FlowLayoutPanel.Name = "Buttons_FlowLayoutPanel";
		Buttons_FlowLayoutPanel.Size = new System.Drawing.Size(383, 41);
		Buttons_FlowLayoutPanel.TabIndex = 2;
		Buttons_FlowLayoutPanel.WrapContents = false;
		// 
		// Close_Button
		// 
		Close_Button.AutoSize = true;
		Close_Button.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		Close_Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		Close_Button.Location = new System.Drawing.Point(269, 3);
		Close_Button.MinimumSize = new System.Drawing.Size(111, 35);
		Close_Button.Name = "Close_Button";
		Close_Button.Size = new System.Drawing.Size(111, 35);
		Close_Button.TabIndex = 2;
		Close_Button.Text = "&Close";
		Close_Button.UseVisualStyleBackColor = true;
		// 
		// Select_Button
		// 
		Select_Button.AutoSize = true;
		Select_Button.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		Select_Button.Location = new System.Drawing.Point(152, 3);
		Select_Button.MinimumSize = new System.Drawing.Size(111, 35);
		Select_Button.Name = "Select_Button";
		Select_Button.Size = new System.Drawing.Size(111, 35);
		Select_Button.TabIndex = 1;
		Select_Button.Text = "&Select";
		Select_Button.UseVisualStyleBackColor = true;
		Select_Button.Click += Select_Button_Click;
		// 
		// SelectedItem_Label
		// 
		SelectedItem_Label.Anchor = System.Windows.Forms.AnchorStyles.Left;
		SelectedItem_Label.AutoSize = true;
		SelectedItem_Label.Location = new System.Drawing.Point(55, 13);
		SelectedItem_Label.Name = "SelectedItem_Label";
		SelectedItem_Label.Size = new System.Drawing.Size(91, 15);
		SelectedItem_Label.TabIndex = 0;
		SelectedItem_Label.Text = "                            ";
		// 
		// Refresh_FlowLayoutPanel
		// 
		Refresh_FlowLayoutPanel.AutoSize = true;
		Refresh_FlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		Refresh_FlowLayoutPanel.Controls.Add(Refresh_Button);
		Refresh_FlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		Refresh_FlowLayoutPanel.Location = new System.Drawing.Point(3, 468);
		Refresh_FlowLayoutPanel.Name = "Refresh_FlowLayoutPanel";
		Refresh_FlowLayoutPanel.Size = new System.Drawing.Size(117, 41);
		Refresh_FlowLayoutPanel.TabIndex = 1;
		Refresh_FlowLayoutPanel.WrapContents = false;
		// 
		// Refresh_Button
		// 
		Refresh_Button.AutoSize = true;
		Refresh_Button.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		Refresh_Button.Location = new System.Drawing.Point(3, 3);
		Refresh_Button.MinimumSize = new System.Drawing.Size(111, 35);
		Refresh_Button.Name = "Refresh_Button";
		Refresh_Button.Size = new System.Drawing.Size(111, 35);
		Refresh_Button.TabIndex = 0;
		Refresh_Button.Text = "&Refresh";
		Refresh_Button.UseVisualStyleBackColor = true;
		Refresh_Button.Click += Refresh_Button_Click;
		// 
		// Keyword_TreeView
		// 
		Main_TableLayoutPanel.SetColumnSpan(Keyword_TreeView, 2);
		Keyword_TreeView.Dock = System.Windows.Forms.DockStyle.Fill;
		Keyword_TreeView.HideSelection = false;
		Keyword_TreeView.Location = new System.Drawing.Point(3, 3);
		Keyword_TreeView.Name = "Keyword_TreeView";
		Keyword_TreeView.Size = new System.Drawing.Size(506, 459);
		Keyword_TreeView.TabIndex = 0;
		Keyword_TreeView.AfterExpand += Keyword_TreeView_AfterExpand;
		Keyword_TreeView.AfterSelect += Keyword_TreeView_AfterSelect;
		Keyword_TreeView.KeyUp += Keyword_TreeView_KeyUp;
		// 
		// Keywords_ImageList
		// 
		Keywords_ImageList.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("Keywords_ImageList.ImageStream");
		Keywords_ImageList.TransparentColor = System.Drawing.Color.Transparent;
		Keywords_ImageList.Images.SetKeyName(0, "ObjectiveKeywords.bmp");
		Keywords_ImageList.Images.SetKeyName(1, "ObjectiveKeyword.bmp");
		// 
		// KeywordBrowse_Form
		// 
		AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		CancelButton = Close_Button;
		ClientSize = new System.Drawing.Size(512, 512);
		Controls.Add(Main_TableLayoutPanel);
		Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
		Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "KeywordBrowse_Form";
		Text = "PriraTor - Select Objective Keyword:";
		Load += KeywordBrowseForm_Load;
		Main_TableLayoutPanel.ResumeLayout(false);
		Main_TableLayoutPanel.PerformLayout();
		Buttons_FlowLayoutPanel.ResumeLayout(false);
		Buttons_FlowLayoutPanel.PerformLayout();
		Refresh_FlowLayoutPanel.ResumeLayout(false);
		Refresh_FlowLayoutPanel.PerformLayout();
		ResumeLayout(false);
		PerformLayout();
	}

	#endregion

	private System.Windows.Forms.TableLayoutPanel Main_TableLayoutPanel;
	private System.Windows.Forms.FlowLayoutPanel Buttons_FlowLayoutPanel;
	private System.Windows.Forms.Button Close_Button;
	private System.Windows.Forms.Button Select_Button;
	private System.Windows.Forms.FlowLayoutPanel Refresh_FlowLayoutPanel;
	private System.Windows.Forms.Button Refresh_Button;
	private System.Windows.Forms.TreeView Keyword_TreeView;
	private System.Windows.Forms.Label SelectedItem_Label;
	private System.Windows.Forms.ImageList Keywords_ImageList;
}
