namespace PriraTor.Connectors.FinancialEdgeNxt.Forms
{
	partial class AddVendor_Form
	{
		private System.ComponentModel.IContainer components = null;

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
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddVendor_Form));
			Main_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			General_GroupBox = new System.Windows.Forms.GroupBox();
			General_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			VendorName_Label = new System.Windows.Forms.Label();
			VendorType_Label = new System.Windows.Forms.Label();
			VendorName_TextBox = new System.Windows.Forms.TextBox();
			Individual_RadioButton = new System.Windows.Forms.RadioButton();
			Organization_RadioButton = new System.Windows.Forms.RadioButton();
			Status_Label = new System.Windows.Forms.Label();
			Status_ComboBox = new System.Windows.Forms.ComboBox();
			VendorNameRequired_Label = new System.Windows.Forms.Label();
			CustomerNumber_Label = new System.Windows.Forms.Label();
			CustomerNumber_TextBox = new System.Windows.Forms.TextBox();
			PaymentDefaults_GroupBox = new System.Windows.Forms.GroupBox();
			PaymentDefaults_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			PaymentMethod_Label = new System.Windows.Forms.Label();
			PaymentOption_Label = new System.Windows.Forms.Label();
			PaymentMethod_ComboBox = new System.Windows.Forms.ComboBox();
			PaymentOption_ComboBox = new System.Windows.Forms.ComboBox();
			Buttons_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			Save_Button = new System.Windows.Forms.Button();
			Cancel_Button = new System.Windows.Forms.Button();
			toolTip1 = new System.Windows.Forms.ToolTip(components);
			Main_TableLayoutPanel.SuspendLayout();
			General_GroupBox.SuspendLayout();
			General_TableLayoutPanel.SuspendLayout();
			PaymentDefaults_GroupBox.SuspendLayout();
			PaymentDefaults_TableLayoutPanel.SuspendLayout();
			Buttons_TableLayoutPanel.SuspendLayout();
			SuspendLayout();
			// 
			// Main_TableLayoutPanel
			// 
			Main_TableLayoutPanel.ColumnCount = 1;
			Main_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			Main_TableLayoutPanel.Controls.Add(General_GroupBox, 0, 0);
			Main_TableLayoutPanel.Controls.Add(PaymentDefaults_GroupBox, 0, 1);
			Main_TableLayoutPanel.Controls.Add(Buttons_TableLayoutPanel, 0, 2);
			Main_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			Main_TableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			Main_TableLayoutPanel.Name = "Main_TableLayoutPanel";
			Main_TableLayoutPanel.RowCount = 3;
			Main_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			Main_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			Main_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			Main_TableLayoutPanel.Size = new System.Drawing.Size(634, 468);
			Main_TableLayoutPanel.TabIndex = 0;
			// 
			// General_GroupBox
			// 
			General_GroupBox.AutoSize = true;
			General_GroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			General_GroupBox.Controls.Add(General_TableLayoutPanel);
			General_GroupBox.Dock = System.Windows.Forms.DockStyle.Top;
			General_GroupBox.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			General_GroupBox.Location = new System.Drawing.Point(3, 3);
			General_GroupBox.Name = "General_GroupBox";
			General_GroupBox.Size = new System.Drawing.Size(628, 258);
			General_GroupBox.TabIndex = 0;
			General_GroupBox.TabStop = false;
			General_GroupBox.Text = "General";
			// 
			// General_TableLayoutPanel
			// 
			General_TableLayoutPanel.AutoSize = true;
			General_TableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			General_TableLayoutPanel.ColumnCount = 2;
			General_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			General_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			General_TableLayoutPanel.Controls.Add(VendorName_Label, 0, 0);
			General_TableLayoutPanel.Controls.Add(VendorType_Label, 0, 3);
			General_TableLayoutPanel.Controls.Add(VendorName_TextBox, 0, 1);
			General_TableLayoutPanel.Controls.Add(Individual_RadioButton, 0, 4);
			General_TableLayoutPanel.Controls.Add(Organization_RadioButton, 0, 5);
			General_TableLayoutPanel.Controls.Add(Status_Label, 0, 8);
			General_TableLayoutPanel.Controls.Add(Status_ComboBox, 0, 9);
			General_TableLayoutPanel.Controls.Add(VendorNameRequired_Label, 0, 2);
			General_TableLayoutPanel.Controls.Add(CustomerNumber_Label, 0, 6);
			General_TableLayoutPanel.Controls.Add(CustomerNumber_TextBox, 0, 7);
			General_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
			General_TableLayoutPanel.Location = new System.Drawing.Point(3, 19);
			General_TableLayoutPanel.Name = "General_TableLayoutPanel";
			General_TableLayoutPanel.RowCount = 10;
			General_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			General_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			General_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			General_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			General_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			General_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			General_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			General_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			General_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			General_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			General_TableLayoutPanel.Size = new System.Drawing.Size(622, 236);
			General_TableLayoutPanel.TabIndex = 0;
			// 
			// VendorName_Label
			// 
			VendorName_Label.Anchor = System.Windows.Forms.AnchorStyles.Left;
			VendorName_Label.AutoSize = true;
			VendorName_Label.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			VendorName_Label.Location = new System.Drawing.Point(3, 3);
			VendorName_Label.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			VendorName_Label.Name = "VendorName_Label";
			VendorName_Label.Size = new System.Drawing.Size(85, 15);
			VendorName_Label.TabIndex = 0;
			VendorName_Label.Text = "Vendor name *";
			// 
			// VendorType_Label
			// 
			VendorType_Label.Anchor = System.Windows.Forms.AnchorStyles.Left;
			VendorType_Label.AutoSize = true;
			VendorType_Label.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			VendorType_Label.Location = new System.Drawing.Point(3, 69);
			VendorType_Label.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
			VendorType_Label.Name = "VendorType_Label";
			VendorType_Label.Size = new System.Drawing.Size(70, 15);
			VendorType_Label.TabIndex = 3;
			VendorType_Label.Text = "Vendor type";
			// 
			// VendorName_TextBox
			// 
			General_TableLayoutPanel.SetColumnSpan(VendorName_TextBox, 2);
			VendorName_TextBox.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			VendorName_TextBox.Location = new System.Drawing.Point(3, 21);
			VendorName_TextBox.MaximumSize = new System.Drawing.Size(349, 50);
			VendorName_TextBox.MaxLength = 50;
			VendorName_TextBox.Name = "VendorName_TextBox";
			VendorName_TextBox.Size = new System.Drawing.Size(349, 23);
			VendorName_TextBox.TabIndex = 1;
			toolTip1.SetToolTip(VendorName_TextBox, "Vendor legal name");
			// 
			// Individual_RadioButton
			// 
			Individual_RadioButton.AutoSize = true;
			Individual_RadioButton.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			Individual_RadioButton.Location = new System.Drawing.Point(3, 87);
			Individual_RadioButton.Name = "Individual_RadioButton";
			Individual_RadioButton.Size = new System.Drawing.Size(77, 19);
			Individual_RadioButton.TabIndex = 4;
			Individual_RadioButton.TabStop = true;
			Individual_RadioButton.Text = "Individual";
			Individual_RadioButton.UseVisualStyleBackColor = true;
			// 
			// Organization_RadioButton
			// 
			Organization_RadioButton.AutoSize = true;
			Organization_RadioButton.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			Organization_RadioButton.Location = new System.Drawing.Point(3, 112);
			Organization_RadioButton.Name = "Organization_RadioButton";
			Organization_RadioButton.Size = new System.Drawing.Size(93, 19);
			Organization_RadioButton.TabIndex = 5;
			Organization_RadioButton.TabStop = true;
			Organization_RadioButton.Text = "Organization";
			Organization_RadioButton.UseVisualStyleBackColor = true;
			// 
			// Status_Label
			// 
			Status_Label.Anchor = System.Windows.Forms.AnchorStyles.Left;
			Status_Label.AutoSize = true;
			Status_Label.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			Status_Label.Location = new System.Drawing.Point(3, 192);
			Status_Label.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
			Status_Label.Name = "Status_Label";
			Status_Label.Size = new System.Drawing.Size(47, 15);
			Status_Label.TabIndex = 8;
			Status_Label.Text = "Status *";
			// 
			// Status_ComboBox
			// 
			Status_ComboBox.BackColor = System.Drawing.SystemColors.Window;
			Status_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			Status_ComboBox.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			Status_ComboBox.FormattingEnabled = true;
			Status_ComboBox.Location = new System.Drawing.Point(3, 210);
			Status_ComboBox.MaximumSize = new System.Drawing.Size(291, 0);
			Status_ComboBox.Name = "Status_ComboBox";
			Status_ComboBox.Size = new System.Drawing.Size(273, 23);
			Status_ComboBox.TabIndex = 9;
			// 
			// VendorNameRequired_Label
			// 
			VendorNameRequired_Label.AutoSize = true;
			VendorNameRequired_Label.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			VendorNameRequired_Label.ForeColor = System.Drawing.Color.Red;
			VendorNameRequired_Label.Location = new System.Drawing.Point(3, 47);
			VendorNameRequired_Label.Name = "VendorNameRequired_Label";
			VendorNameRequired_Label.Size = new System.Drawing.Size(90, 15);
			VendorNameRequired_Label.TabIndex = 2;
			VendorNameRequired_Label.Text = "Field is required";
			VendorNameRequired_Label.Visible = false;
			// 
			// CustomerNumber_Label
			// 
			CustomerNumber_Label.Anchor = System.Windows.Forms.AnchorStyles.Left;
			CustomerNumber_Label.AutoSize = true;
			CustomerNumber_Label.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			CustomerNumber_Label.Location = new System.Drawing.Point(3, 141);
			CustomerNumber_Label.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
			CustomerNumber_Label.Name = "CustomerNumber_Label";
			CustomerNumber_Label.Size = new System.Drawing.Size(104, 15);
			CustomerNumber_Label.TabIndex = 6;
			CustomerNumber_Label.Text = "Customer number";
			// 
			// CustomerNumber_TextBox
			// 
			CustomerNumber_TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			CustomerNumber_TextBox.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			CustomerNumber_TextBox.Location = new System.Drawing.Point(3, 159);
			CustomerNumber_TextBox.MaximumSize = new System.Drawing.Size(291, 30);
			CustomerNumber_TextBox.MaxLength = 20;
			CustomerNumber_TextBox.Name = "CustomerNumber_TextBox";
			CustomerNumber_TextBox.Size = new System.Drawing.Size(291, 23);
			CustomerNumber_TextBox.TabIndex = 7;
			toolTip1.SetToolTip(CustomerNumber_TextBox, "Your customer number");
			// 
			// PaymentDefaults_GroupBox
			// 
			PaymentDefaults_GroupBox.AutoSize = true;
			PaymentDefaults_GroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			PaymentDefaults_GroupBox.Controls.Add(PaymentDefaults_TableLayoutPanel);
			PaymentDefaults_GroupBox.Dock = System.Windows.Forms.DockStyle.Top;
			PaymentDefaults_GroupBox.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			PaymentDefaults_GroupBox.Location = new System.Drawing.Point(3, 267);
			PaymentDefaults_GroupBox.Name = "PaymentDefaults_GroupBox";
			PaymentDefaults_GroupBox.Size = new System.Drawing.Size(628, 119);
			PaymentDefaults_GroupBox.TabIndex = 1;
			PaymentDefaults_GroupBox.TabStop = false;
			PaymentDefaults_GroupBox.Text = "Payment Defaults";
			// 
			// PaymentDefaults_TableLayoutPanel
			// 
			PaymentDefaults_TableLayoutPanel.AutoSize = true;
			PaymentDefaults_TableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			PaymentDefaults_TableLayoutPanel.ColumnCount = 2;
			PaymentDefaults_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			PaymentDefaults_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			PaymentDefaults_TableLayoutPanel.Controls.Add(PaymentMethod_Label, 0, 0);
			PaymentDefaults_TableLayoutPanel.Controls.Add(PaymentOption_Label, 0, 2);
			PaymentDefaults_TableLayoutPanel.Controls.Add(PaymentMethod_ComboBox, 0, 1);
			PaymentDefaults_TableLayoutPanel.Controls.Add(PaymentOption_ComboBox, 0, 3);
			PaymentDefaults_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
			PaymentDefaults_TableLayoutPanel.Location = new System.Drawing.Point(3, 19);
			PaymentDefaults_TableLayoutPanel.Name = "PaymentDefaults_TableLayoutPanel";
			PaymentDefaults_TableLayoutPanel.RowCount = 4;
			PaymentDefaults_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			PaymentDefaults_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			PaymentDefaults_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			PaymentDefaults_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			PaymentDefaults_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
			PaymentDefaults_TableLayoutPanel.Size = new System.Drawing.Size(622, 97);
			PaymentDefaults_TableLayoutPanel.TabIndex = 0;
			// 
			// PaymentMethod_Label
			// 
			PaymentMethod_Label.Anchor = System.Windows.Forms.AnchorStyles.Left;
			PaymentMethod_Label.AutoSize = true;
			PaymentMethod_Label.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			PaymentMethod_Label.Location = new System.Drawing.Point(3, 3);
			PaymentMethod_Label.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			PaymentMethod_Label.Name = "PaymentMethod_Label";
			PaymentMethod_Label.Size = new System.Drawing.Size(107, 15);
			PaymentMethod_Label.TabIndex = 0;
			PaymentMethod_Label.Text = "Payment method *";
			// 
			// PaymentOption_Label
			// 
			PaymentOption_Label.Anchor = System.Windows.Forms.AnchorStyles.Left;
			PaymentOption_Label.AutoSize = true;
			PaymentOption_Label.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			PaymentOption_Label.Location = new System.Drawing.Point(3, 53);
			PaymentOption_Label.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
			PaymentOption_Label.Name = "PaymentOption_Label";
			PaymentOption_Label.Size = new System.Drawing.Size(100, 15);
			PaymentOption_Label.TabIndex = 2;
			PaymentOption_Label.Text = "Payment option *";
			// 
			// PaymentMethod_ComboBox
			// 
			PaymentMethod_ComboBox.BackColor = System.Drawing.SystemColors.Window;
			PaymentMethod_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			PaymentMethod_ComboBox.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			PaymentMethod_ComboBox.FormattingEnabled = true;
			PaymentMethod_ComboBox.Location = new System.Drawing.Point(3, 21);
			PaymentMethod_ComboBox.MaximumSize = new System.Drawing.Size(291, 0);
			PaymentMethod_ComboBox.Name = "PaymentMethod_ComboBox";
			PaymentMethod_ComboBox.Size = new System.Drawing.Size(273, 23);
			PaymentMethod_ComboBox.TabIndex = 1;
			// 
			// PaymentOption_ComboBox
			// 
			PaymentOption_ComboBox.BackColor = System.Drawing.SystemColors.Window;
			PaymentOption_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			PaymentOption_ComboBox.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			PaymentOption_ComboBox.FormattingEnabled = true;
			PaymentOption_ComboBox.Location = new System.Drawing.Point(3, 71);
			PaymentOption_ComboBox.MaximumSize = new System.Drawing.Size(291, 0);
			PaymentOption_ComboBox.Name = "PaymentOption_ComboBox";
			PaymentOption_ComboBox.Size = new System.Drawing.Size(273, 23);
			PaymentOption_ComboBox.TabIndex = 3;
			// 
			// Buttons_TableLayoutPanel
			// 
			Buttons_TableLayoutPanel.AutoSize = true;
			Buttons_TableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			Buttons_TableLayoutPanel.ColumnCount = 3;
			Buttons_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			Buttons_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			Buttons_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			Buttons_TableLayoutPanel.Controls.Add(Save_Button, 1, 0);
			Buttons_TableLayoutPanel.Controls.Add(Cancel_Button, 2, 0);
			Buttons_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			Buttons_TableLayoutPanel.Location = new System.Drawing.Point(3, 424);
			Buttons_TableLayoutPanel.Name = "Buttons_TableLayoutPanel";
			Buttons_TableLayoutPanel.RowCount = 1;
			Buttons_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			Buttons_TableLayoutPanel.Size = new System.Drawing.Size(628, 41);
			Buttons_TableLayoutPanel.TabIndex = 2;
			// 
			// Save_Button
			// 
			Save_Button.Anchor = System.Windows.Forms.AnchorStyles.None;
			Save_Button.AutoSize = true;
			Save_Button.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			Save_Button.Location = new System.Drawing.Point(433, 3);
			Save_Button.MinimumSize = new System.Drawing.Size(93, 35);
			Save_Button.Name = "Save_Button";
			Save_Button.Size = new System.Drawing.Size(93, 35);
			Save_Button.TabIndex = 0;
			Save_Button.Text = "&Save";
			Save_Button.UseVisualStyleBackColor = true;
			Save_Button.Click += new System.EventHandler(Save_Button_Click);
			// 
			// Cancel_Button
			// 
			Cancel_Button.Anchor = System.Windows.Forms.AnchorStyles.None;
			Cancel_Button.AutoSize = true;
			Cancel_Button.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			Cancel_Button.Location = new System.Drawing.Point(532, 3);
			Cancel_Button.MinimumSize = new System.Drawing.Size(93, 35);
			Cancel_Button.Name = "Cancel_Button";
			Cancel_Button.Size = new System.Drawing.Size(93, 35);
			Cancel_Button.TabIndex = 1;
			Cancel_Button.Text = "&Cancel";
			Cancel_Button.UseVisualStyleBackColor = true;
			Cancel_Button.Click += new System.EventHandler(Cancel_Button_Click);
			// 
			// AddVendor_Form
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			AutoSize = true;
			ClientSize = new System.Drawing.Size(634, 468);
			Controls.Add(Main_TableLayoutPanel);
			Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			Name = "AddVendor_Form";
			Text = "Add Vendor";
			Main_TableLayoutPanel.ResumeLayout(false);
			Main_TableLayoutPanel.PerformLayout();
			General_GroupBox.ResumeLayout(false);
			General_GroupBox.PerformLayout();
			General_TableLayoutPanel.ResumeLayout(false);
			General_TableLayoutPanel.PerformLayout();
			PaymentDefaults_GroupBox.ResumeLayout(false);
			PaymentDefaults_GroupBox.PerformLayout();
			PaymentDefaults_TableLayoutPanel.ResumeLayout(false);
			PaymentDefaults_TableLayoutPanel.PerformLayout();
			Buttons_TableLayoutPanel.ResumeLayout(false);
			Buttons_TableLayoutPanel.PerformLayout();
			ResumeLayout(false);
		}

		private System.Windows.Forms.TableLayoutPanel Main_TableLayoutPanel;
		private System.Windows.Forms.GroupBox General_GroupBox;
		private System.Windows.Forms.TableLayoutPanel General_TableLayoutPanel;
		private System.Windows.Forms.Label VendorName_Label;
		private System.Windows.Forms.Label VendorType_Label;
		private System.Windows.Forms.TextBox VendorName_TextBox;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Label CustomerNumber_Label;
		private System.Windows.Forms.RadioButton Individual_RadioButton;
		private System.Windows.Forms.RadioButton Organization_RadioButton;
		private System.Windows.Forms.Label Status_Label;
		private System.Windows.Forms.TextBox CustomerNumber_TextBox;
		private System.Windows.Forms.ComboBox Status_ComboBox;
		private System.Windows.Forms.GroupBox PaymentDefaults_GroupBox;
		private System.Windows.Forms.TableLayoutPanel PaymentDefaults_TableLayoutPanel;
		private System.Windows.Forms.TableLayoutPanel Buttons_TableLayoutPanel;
		private System.Windows.Forms.Button Save_Button;
		private System.Windows.Forms.Button Cancel_Button;
		private System.Windows.Forms.Label PaymentMethod_Label;
		private System.Windows.Forms.Label PaymentOption_Label;
		private System.Windows.Forms.ComboBox PaymentMethod_ComboBox;
		private System.Windows.Forms.ComboBox PaymentOption_ComboBox;
		private System.Windows.Forms.Label VendorNameRequired_Label;
	}
}
