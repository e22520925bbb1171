namespace PriraTor.Connectors.IxmeVex.UI.Forms
{
    partial class ChoosePropertyItemsForm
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
            this.lbxItems = new System.Windows.Forms.ListBox();
            this.lblFieldValue = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tbxFieldValue = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // lbxItems
            // 
            this.lbxItems.Font = new System.Drawing.Font("Consolas", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbxItems.FormattingEnabled = true;
            this.lbxItems.ItemHeight = 15;
            this.lbxItems.Location = new System.Drawing.Point(9, 6);
            this.lbxItems.Name = "lbxItems";
            this.lbxItems.Size = new System.Drawing.Size(504, 139);
            this.lbxItems.TabIndex = 0;
            this.lbxItems.DoubleClick += new System.EventHandler(this.lbxItems_DoubleClick);
            // 
            // lblFieldValue
            // 
            this.lblFieldValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFieldValue.AutoSize = true;
            this.lblFieldValue.Location = new System.Drawing.Point(9, 179);
            this.lblFieldValue.Name = "lblFieldValue";
            this.lblFieldValue.Size = new System.Drawing.Size(78, 17);
            this.lblFieldValue.TabIndex = 2;
            this.lblFieldValue.Text = "Field Value";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(625, 66);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(92, 30);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(625, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(92, 30);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tbxFieldValue
            // 
            this.tbxFieldValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxFieldValue.Font = new System.Drawing.Font("Consolas", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxFieldValue.Location = new System.Drawing.Point(9, 199);
            this.tbxFieldValue.Multiline = false;
            this.tbxFieldValue.Name = "tbxFieldValue";
            this.tbxFieldValue.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Horizontal;
            this.tbxFieldValue.Size = new System.Drawing.Size(708, 24);
            this.tbxFieldValue.TabIndex = 5;
            this.tbxFieldValue.Text = "";
            this.tbxFieldValue.WordWrap = false;
            this.tbxFieldValue.TextChanged += new System.EventHandler(this.tbxFieldValue_TextChanged);
            // 
            // ChoosePropertyItemsForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(728, 236);
            this.Controls.Add(this.tbxFieldValue);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblFieldValue);
            this.Controls.Add(this.lbxItems);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(506, 283);
            this.Name = "ChoosePropertyItemsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ChoosePropertyItemsForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListBox lbxItems;
        private System.Windows.Forms.Label lblFieldValue;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.RichTextBox tbxFieldValue;
    }
}
