using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace AlfrescoPlugin.Forms
{
    public partial class SaveDocument_Form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveDocument_Form));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.Comment_Label = new Label();
            this.Name_Label = new Label();
            this.Location_Label = new Label();
            this.Description_Label = new Label();
            this.Title_Label = new Label();
            this.Browse_Button = new Button();
            this.Location_TextBox = new TextBox();
            this.Name_TextBox = new TextBox();
            this.Title_TextBox = new TextBox();
            this.Description_TextBox = new TextBox();
            this.Comment_TextBox = new TextBox();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.Save_Button = new Button();
            this.Cancel_Button = new Button();
            this.Required_Label = new Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.Comment_Label, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.Name_Label, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.Location_Label, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.Description_Label, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.Title_Label, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.Browse_Button, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.Location_TextBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.Name_TextBox, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.Title_TextBox, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.Description_TextBox, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.Comment_TextBox, 1, 4);
            this.tableLayoutPanel1.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tableLayoutPanel1.Location = new Point(12, 12);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(428, 162);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // Comment_Label
            // 
            this.Comment_Label.AutoSize = true;
            this.Comment_Label.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Comment_Label.Location = new Point(3, 145);
            this.Comment_Label.Name = "Comment_Label";
            this.Comment_Label.Size = new Size(61, 15);
            this.Comment_Label.TabIndex = 9;
            this.Comment_Label.Text = "Comment";
            // 
            // Name_Label
            // 
            this.Name_Label.AutoSize = true;
            this.Name_Label.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name_Label.Location = new Point(3, 31);
            this.Name_Label.Name = "Name_Label";
            this.Name_Label.Size = new Size(50, 15);
            this.Name_Label.TabIndex = 2;
            this.Name_Label.Text = "Name: *";
            // 
            // Location_Label
            // 
            this.Location_Label.AutoSize = true;
            this.Location_Label.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Location_Label.Location = new Point(3, 0);
            this.Location_Label.Name = "Location_Label";
            this.Location_Label.Size = new Size(64, 15);
            this.Location_Label.TabIndex = 0;
            this.Location_Label.Text = "Location: *";
            // 
            // Description_Label
            // 
            this.Description_Label.AutoSize = true;
            this.Description_Label.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Description_Label.Location = new Point(3, 89);
            this.Description_Label.Name = "Description_Label";
            this.Description_Label.Size = new Size(67, 15);
            this.Description_Label.TabIndex = 3;
            this.Description_Label.Text = "Description";
            // 
            // Title_Label
            // 
            this.Title_Label.AutoSize = true;
            this.Title_Label.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Title_Label.Location = new Point(3, 60);
            this.Title_Label.Name = "Title_Label";
            this.Title_Label.Size = new Size(33, 15);
            this.Title_Label.TabIndex = 1;
            this.Title_Label.Text = "Title:";
            // 
            // Browse_Button
            // 
            this.Browse_Button.AutoSize = true;
            this.Browse_Button.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Browse_Button.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Browse_Button.Location = new Point(399, 3);
            this.Browse_Button.Name = "Browse_Button";
            this.Browse_Button.Size = new Size(26, 25);
            this.Browse_Button.TabIndex = 4;
            this.Browse_Button.Text = "...";
            this.Browse_Button.UseVisualStyleBackColor = true;
            this.Browse_Button.Click += new EventHandler(this.Browse_Button_Click);
            // 
            // Location_TextBox
            // 
            this.Location_TextBox.Dock = DockStyle.Fill;
            this.Location_TextBox.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Location_TextBox.Location = new Point(76, 3);
            this.Location_TextBox.Name = "Location_TextBox";
            this.Location_TextBox.Size = new Size(317, 23);
            this.Location_TextBox.TabIndex = 5;
            // 
            // Name_TextBox
            // 
            this.Name_TextBox.Dock = DockStyle.Fill;
            this.Name_TextBox.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name_TextBox.Location = new Point(76, 34);
            this.Name_TextBox.Name = "Name_TextBox";
            this.Name_TextBox.Size = new Size(317, 23);
            this.Name_TextBox.TabIndex = 6;
            this.Name_TextBox.TextChanged += new EventHandler(this.Name_TextBox_TextChanged);
            // 
            // Title_TextBox
            // 
            this.Title_TextBox.Dock = DockStyle.Fill;
            this.Title_TextBox.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Title_TextBox.Location = new Point(76, 63);
            this.Title_TextBox.Name = "Title_TextBox";
            this.Title_TextBox.Size = new Size(317, 23);
            this.Title_TextBox.TabIndex = 7;
            // 
            // Description_TextBox
            // 
            this.Description_TextBox.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Description_TextBox.Location = new Point(76, 92);
            this.Description_TextBox.MinimumSize = new Size(317, 50);
            this.Description_TextBox.Multiline = true;
            this.Description_TextBox.Name = "Description_TextBox";
            this.Description_TextBox.Size = new Size(317, 50);
            this.Description_TextBox.TabIndex = 8;
            // 
            // Comment_TextBox
            // 
            this.Comment_TextBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.Comment_TextBox.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Comment_TextBox.Location = new Point(76, 148);
            this.Comment_TextBox.MinimumSize = new Size(317, 50);
            this.Comment_TextBox.Multiline = true;
            this.Comment_TextBox.Name = "Comment_TextBox";
            this.Comment_TextBox.Size = new Size(317, 50);
            this.Comment_TextBox.TabIndex = 10;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.Save_Button, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.Cancel_Button, 1, 0);
            this.tableLayoutPanel2.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tableLayoutPanel2.Location = new Point(268, 180);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new Size(172, 36);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // Save_Button
            // 
            this.Save_Button.AutoSize = true;
            this.Save_Button.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Save_Button.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Save_Button.Location = new Point(3, 3);
            this.Save_Button.MinimumSize = new Size(80, 30);
            this.Save_Button.Name = "Save_Button";
            this.Save_Button.Size = new Size(80, 30);
            this.Save_Button.TabIndex = 0;
            this.Save_Button.Text = "Save";
            this.Save_Button.UseVisualStyleBackColor = true;
            this.Save_Button.Click += new EventHandler(this.Save_Button_Click);
            // 
            // Cancel_Button
            // 
            this.Cancel_Button.AutoSize = true;
            this.Cancel_Button.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Cancel_Button.DialogResult = DialogResult.Cancel;
            this.Cancel_Button.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Cancel_Button.Location = new Point(89, 3);
            this.Cancel_Button.MinimumSize = new Size(80, 30);
            this.Cancel_Button.Name = "Cancel_Button";
            this.Cancel_Button.Size = new Size(80, 30);
            this.Cancel_Button.TabIndex = 1;
            this.Cancel_Button.Text = "Cancel";
            this.Cancel_Button.UseVisualStyleBackColor = true;
            // 
            // Required_Label
            // 
            this.Required_Label.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.Required_Label.AutoSize = true;
            this.Required_Label.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Required_Label.Location = new Point(15, 180);
            this.Required_Label.Name = "Required_Label";
            this.Required_Label.Size = new Size(95, 15);
            this.Required_Label.TabIndex = 3;
            this.Required_Label.Text = "* Required Fields";
            // 
            // SaveDocument_Form
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(452, 228);
            this.Controls.Add(this.Required_Label);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)(resources.GetObject("$this.Icon"));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveDocument_Form";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Save Document";
            this.Shown += new EventHandler(this.SaveDocument_Form_Shown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private Button Cancel_Button;
        private Button Save_Button;
        private Label Name_Label;
        private Label Location_Label;
        private Label Description_Label;
        private Label Title_Label;
        private Button Browse_Button;
        private TextBox Location_TextBox;
        private TextBox Name_TextBox;
        private TextBox Title_TextBox;
        private TextBox Description_TextBox;
        private Label Required_Label;
        private Label Comment_Label;
        private TextBox Comment_TextBox;
        #endregion
    }
}
