namespace PriraTor.Connectors.Aconex.Forms
{
	partial class DocumentSearch_Form
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentSearch_Form));
			this.Search_Button = new System.Windows.Forms.Button();
			this.DocumentNumber_Label = new System.Windows.Forms.Label();
			this.DocumentNumber_TextBox = new System.Windows.Forms.TextBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.Results_DataGridView = new System.Windows.Forms.DataGridView();
			this.Title_Label = new System.Windows.Forms.Label();
			this.Title_TextBox = new System.Windows.Forms.TextBox();
			this.Revision_TextBox = new System.Windows.Forms.TextBox();
			this.Cancel_Button = new System.Windows.Forms.Button();
			this.OK_Button = new System.Windows.Forms.Button();
			this.Revision_Label = new System.Windows.Forms.Label();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Results_DataGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// Search_Button
			// 
			this.Search_Button.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.Search_Button.AutoSize = true;
			this.Search_Button.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Search_Button.Location = new System.Drawing.Point(511, 3);
			this.Search_Button.MinimumSize = new System.Drawing.Size(80, 30);
			this.Search_Button.Name = "Search_Button";
			this.Search_Button.Size = new System.Drawing.Size(80, 30);
			this.Search_Button.TabIndex = 6;
			this.Search_Button.Text = "Search";
			this.Search_Button.UseVisualStyleBackColor = true;
			this.Search_Button.Click += new System.EventHandler(this.Search_Button_Click);
			// 
			// DocumentNumber_Label
			// 
			this.DocumentNumber_Label.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.DocumentNumber_Label.AutoSize = true;
			this.DocumentNumber_Label.Location = new System.Drawing.Point(3, 11);
			this.DocumentNumber_Label.Name = "DocumentNumber_Label";
			this.DocumentNumber_Label.Size = new System.Drawing.Size(96, 13);
			this.DocumentNumber_Label.TabIndex = 0;
			this.DocumentNumber_Label.Text = "Document Number";
			// 
			// DocumentNumber_TextBox
			// 
			this.DocumentNumber_TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.DocumentNumber_TextBox.Location = new System.Drawing.Point(123, 8);
			this.DocumentNumber_TextBox.Name = "DocumentNumber_TextBox";
			this.DocumentNumber_TextBox.Size = new System.Drawing.Size(128, 20);
			this.DocumentNumber_TextBox.TabIndex = 1;
			this.DocumentNumber_TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DocumentNumber_TextBox_KeyDown);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 5;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.DocumentNumber_Label, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.DocumentNumber_TextBox, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.Results_DataGridView, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.Title_Label, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.Title_TextBox, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.Revision_TextBox, 3, 0);
			this.tableLayoutPanel1.Controls.Add(this.Search_Button, 4, 0);
			this.tableLayoutPanel1.Controls.Add(this.Cancel_Button, 4, 3);
			this.tableLayoutPanel1.Controls.Add(this.OK_Button, 3, 3);
			this.tableLayoutPanel1.Controls.Add(this.Revision_Label, 2, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 4;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(595, 361);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// Results_DataGridView
			// 
			this.Results_DataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.tableLayoutPanel1.SetColumnSpan(this.Results_DataGridView, 5);
			this.Results_DataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Results_DataGridView.Location = new System.Drawing.Point(3, 65);
			this.Results_DataGridView.Name = "Results_DataGridView";
			this.Results_DataGridView.ReadOnly = true;
			this.Results_DataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.Results_DataGridView.Size = new System.Drawing.Size(589, 257);
			this.Results_DataGridView.TabIndex = 7;
			this.Results_DataGridView.SelectionChanged += new System.EventHandler(this.Results_DataGridView_SelectionChanged);
			this.Results_DataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Results_DataGridView_KeyDown);
			// 
			// Title_Label
			// 
			this.Title_Label.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.Title_Label.AutoSize = true;
			this.Title_Label.Location = new System.Drawing.Point(3, 42);
			this.Title_Label.Name = "Title_Label";
			this.Title_Label.Size = new System.Drawing.Size(27, 13);
			this.Title_Label.TabIndex = 4;
			this.Title_Label.Text = "Title";
			// 
			// Title_TextBox
			// 
			this.Title_TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.Title_TextBox.Location = new System.Drawing.Point(123, 39);
			this.Title_TextBox.Name = "Title_TextBox";
			this.Title_TextBox.Size = new System.Drawing.Size(128, 20);
			this.Title_TextBox.TabIndex = 5;
			this.Title_TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Title_TextBox_KeyDown);
			// 
			// Revision_TextBox
			// 
			this.Revision_TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.Revision_TextBox.Location = new System.Drawing.Point(377, 8);
			this.Revision_TextBox.Name = "Revision_TextBox";
			this.Revision_TextBox.Size = new System.Drawing.Size(128, 20);
			this.Revision_TextBox.TabIndex = 3;
			this.Revision_TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Revision_TextBox_KeyDown);
			// 
			// Cancel_Button
			// 
			this.Cancel_Button.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.Cancel_Button.AutoSize = true;
			this.Cancel_Button.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Cancel_Button.Location = new System.Drawing.Point(511, 328);
			this.Cancel_Button.MinimumSize = new System.Drawing.Size(80, 30);
			this.Cancel_Button.Name = "Cancel_Button";
			this.Cancel_Button.Size = new System.Drawing.Size(80, 30);
			this.Cancel_Button.TabIndex = 9;
			this.Cancel_Button.Text = "Cancel";
			this.Cancel_Button.UseVisualStyleBackColor = true;
			this.Cancel_Button.Click += new System.EventHandler(this.Cancel_Button_Click);
			// 
			// OK_Button
			// 
			this.OK_Button.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.OK_Button.AutoSize = true;
			this.OK_Button.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.OK_Button.Location = new System.Drawing.Point(425, 328);
			this.OK_Button.MinimumSize = new System.Drawing.Size(80, 30);
			this.OK_Button.Name = "OK_Button";
			this.OK_Button.Size = new System.Drawing.Size(80, 30);
			this.OK_Button.TabIndex = 8;
			this.OK_Button.Text = "OK";
			this.OK_Button.UseVisualStyleBackColor = true;
			this.OK_Button.Click += new System.EventHandler(this.OK_Button_Click);
			// 
			// Revision_Label
			// 
			this.Revision_Label.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.Revision_Label.AutoSize = true;
			this.Revision_Label.Location = new System.Drawing.Point(257, 11);
			this.Revision_Label.Name = "Revision_Label";
			this.Revision_Label.Size = new System.Drawing.Size(48, 13);
			this.Revision_Label.TabIndex = 2;
			this.Revision_Label.Text = "Revision";
			// 
			// DocumentSearch_Form
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(595, 361);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(600, 400);
			this.Name = "DocumentSearch_Form";
			this.Text = "Search Documents";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DocumentSearch_Form_FormClosing);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Results_DataGridView)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Button Search_Button;
		private System.Windows.Forms.Label DocumentNumber_Label;
		private System.Windows.Forms.TextBox DocumentNumber_TextBox;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.DataGridView Results_DataGridView;
		private System.Windows.Forms.Button OK_Button;
		private System.Windows.Forms.Button Cancel_Button;
		private System.Windows.Forms.Label Title_Label;
		private System.Windows.Forms.TextBox Title_TextBox;
		private System.Windows.Forms.TextBox Revision_TextBox;
		private System.Windows.Forms.Label Revision_Label;
	}
}
