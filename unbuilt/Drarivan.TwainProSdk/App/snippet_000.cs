using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Diagnostics;

namespace App
{
	internal class AboutForm : Form
	{
		private Panel infoPanel;
		private Label patentsLabel;
		private Label copyrightYearLabel;
		private Label cityLabel;
		private Label streetLabel;
		private Label versionLabel;
		private Label descriptionLabel;
		private Label copyrightLabel;
		private Label titleLabel;
		private PictureBox logoPictureBox;
		private System.ComponentModel.Container components;
		private bool copyrightChanged;

		[DebuggerNonUserCode()]
		[DebuggerStepThrough()]
		public AboutForm()
		{
			InitializeComponent();
		}

		[DebuggerNonUserCode()]
		[DebuggerStepThrough()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		[DebuggerNonUserCode()]
		[DebuggerStepThrough()]
		public void ChangeCopyright(string stringCopyright)
		{
			copyrightLabel.Text = stringCopyright;
			// Load checks this flag, so text set here is not overwritten by the assembly
			// attribute.
			copyrightChanged = true;
		}

		[DebuggerNonUserCode()]
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutForm));
			infoPanel = new Panel();
			patentsLabel = new Label();
			copyrightYearLabel = new Label();
			cityLabel = new Label();
			streetLabel = new Label();
			versionLabel = new Label();
			descriptionLabel = new Label();
			copyrightLabel = new Label();
			titleLabel = new Label();
			logoPictureBox = new PictureBox();
			infoPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(logoPictureBox)).BeginInit();
			SuspendLayout();
			//
			//Panel1
			//
			infoPanel.Controls.Add(patentsLabel);
			infoPanel.Controls.Add(copyrightYearLabel);
			infoPanel.Controls.Add(cityLabel);
			infoPanel.Controls.Add(streetLabel);
			infoPanel.Controls.Add(versionLabel);
			infoPanel.Controls.Add(descriptionLabel);
			infoPanel.Controls.Add(copyrightLabel);
			infoPanel.Controls.Add(titleLabel);
			infoPanel.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			infoPanel.ForeColor = SystemColors.GrayText;
			infoPanel.Location = new System.Drawing.Point(380, 0);
			infoPanel.Name = "Panel1";
			infoPanel.Size = new System.Drawing.Size(533, 240);
			infoPanel.TabIndex = 1;
			//
			//Label8
			//
			patentsLabel.AutoSize = true;
			patentsLabel.Font = new Font("Tahoma", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			patentsLabel.ForeColor = SystemColors.ControlDarkDark;
			patentsLabel.Location = new System.Drawing.Point(338, 206);
			patentsLabel.Name = "Label8";
			patentsLabel.Size = new System.Drawing.Size(134, 18);
			patentsLabel.TabIndex = 16;
			patentsLabel.Text = "Patents Pending";
			patentsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//Label4
			//
			copyrightYearLabel.AutoSize = true;
			copyrightYearLabel.Font = new Font("Tahoma", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			copyrightYearLabel.ForeColor = SystemColors.ControlDarkDark;
			copyrightYearLabel.Location = new System.Drawing.Point(24, 206);
			copyrightYearLabel.Name = "Label4";
			copyrightYearLabel.Size = new System.Drawing.Size(176, 18);
			copyrightYearLabel.TabIndex = 15;
			copyrightYearLabel.Text = "Copyright © 2013 Drarivan";
			copyrightYearLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//Label7
			//
			cityLabel.AutoSize = true;
			cityLabel.Font = new Font("Tahoma", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			cityLabel.ForeColor = SystemColors.ControlDarkDark;
			cityLabel.Location = new System.Drawing.Point(338, 177);
			cityLabel.Name = "Label7";
			cityLabel.Size = new System.Drawing.Size(185, 18);
			cityLabel.TabIndex = 14;
			cityLabel.Text = "Exampletown, ST 00000 USA";
			cityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//Label6
			//
			streetLabel.AutoSize = true;
			streetLabel.Font = new Font("Tahoma", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			streetLabel.ForeColor = SystemColors.ControlDarkDark;
			streetLabel.Location = new System.Drawing.Point(24, 177);
			streetLabel.Name = "Label6";
			streetLabel.Size = new System.Drawing.Size(219, 18);
			streetLabel.TabIndex = 13;
			streetLabel.Text = "100 Sample Street, Suite 5";
			streetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//Label5
			//
			versionLabel.Font = new Font("Tahoma", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			versionLabel.ForeColor = SystemColors.ControlDarkDark;
			versionLabel.Location = new System.Drawing.Point(8, 52);
			versionLabel.Name = "Label5";
			versionLabel.Size = new System.Drawing.Size(515, 18);
			versionLabel.TabIndex = 12;
			versionLabel.Text = "Version";
			versionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//Label3
			//
			descriptionLabel.Font = new Font("Tahoma", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			descriptionLabel.ForeColor = SystemColors.ControlDarkDark;
			descriptionLabel.Location = new System.Drawing.Point(8, 140);
			descriptionLabel.Name = "Label3";
			descriptionLabel.Size = new System.Drawing.Size(515, 27);
			descriptionLabel.TabIndex = 11;
			descriptionLabel.Text = "Drarivan" + '.' + "NET - High Performance Raster Image Processing and Document Management for Developers";
			descriptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//Label2
			//
			copyrightLabel.Font = new Font("Tahoma", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			copyrightLabel.ForeColor = SystemColors.ControlDarkDark;
			copyrightLabel.Location = new System.Drawing.Point(5, 80);
			copyrightLabel.Name = "Label2";
			copyrightLabel.Size = new System.Drawing.Size(515, 50);
			copyrightLabel.TabIndex = 10;
			copyrightLabel.Text = "Copyright (C) 2008-2013 Drarivan";
			copyrightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//Label1
			//
			titleLabel.Font = new Font("Tahoma", 11.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			titleLabel.ForeColor = SystemColors.ControlDarkDark;
			titleLabel.Location = new System.Drawing.Point(8, 11);
			titleLabel.Name = "Label1";
			titleLabel.Size = new System.Drawing.Size(515, 31);
			titleLabel.TabIndex = 9;
			titleLabel.Text = "Drarivan" + '.' + "NET " + "-" + ' ' + "SmartZone ICR SDK";
			titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//PictureBox1
			//
			logoPictureBox.Image = (Image)(resources.GetObject("PictureBox1.Image"));
			logoPictureBox.Location = new System.Drawing.Point(33, 42);
			logoPictureBox.Name = "PictureBox1";
			logoPictureBox.Size = new System.Drawing.Size(276, 147);
			logoPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
			logoPictureBox.TabIndex = 2;
			logoPictureBox.TabStop = false;
			//
			//Splash
			//
			AutoScaleBaseSize = new System.Drawing.Size(6, 16);
			BackColor = System.Drawing.Color.White;
			ClientSize = new System.Drawing.Size(919, 243);
			Controls.Add(logoPictureBox);
			Controls.Add(infoPanel);
			Font = new Font("Tahoma", 7.8f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
		    Name = "Splash";
			ShowInTaskbar = false;
			Text = "ImageGear";
			Load += new EventHandler(AboutForm_Load);
			infoPanel.ResumeLayout(false);
			infoPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(logoPictureBox)).EndInit();
			ResumeLayout(false);
			PerformLayout();

		}

		[DebuggerNonUserCode()]
		[DebuggerStepThrough()]
		private void AboutForm_Load(object sender, EventArgs e)
		{

			System.Reflection.Assembly assembly = Assembly.GetExecutingAssembly();
			AssemblyName assemblyName = assembly.GetName();
            Text = ("Drarivan for .NET (" + assemblyName.Name);
			titleLabel.Text = assemblyName.Name;
			versionLabel.Text = "Version " + assemblyName.Version.ToString();

			if (copyrightChanged == false)
			{
				Attribute[] attributes = (Attribute[])assembly.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
				if (attributes.Length > 0)
				{
					AssemblyCopyrightAttribute copyrightAttribute = attributes[0] as AssemblyCopyrightAttribute;
					if (copyrightAttribute != null)
					{
						copyrightLabel.Text = copyrightAttribute.Copyright.ToString();
					}
				}
			}

			// IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one; any other size adds no
			// suffix.
			if (IntPtr.Size == 4)
				versionLabel.Text += " (32 bits)";
			else if (IntPtr.Size == 8)
				versionLabel.Text += " (64 bits)";
		}
	}
}

namespace App
{
	internal class AssemblyInfoAttribute : System.Attribute
	{
		public AssemblyInfoAttribute(string str)
		{
		}
	}
}
