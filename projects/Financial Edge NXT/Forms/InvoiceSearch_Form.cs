/*
 * Sets up a search form for invoices. The base search form gets one string search field,
 * VendorName, and five result columns, which include both the vendor ID and the vendor name.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace PriraTor.Connectors.FinancialEdgeNxt.Forms
{
	internal class InvoiceSearch_Form : BaseSearch_Form
	{
		private IContainer components;

		protected override IList<SearchField> SearchFields
		{
			get { return new List<SearchField> { new SearchField("VendorName", "Vendor Name", FieldDataTypes.String) }; }
		}

		protected override IList<DisplayMember> DisplayMembers
		{
			get
			{
				return new List<DisplayMember>
				{
					new DisplayMember("InvoiceId", "Invoice ID"),
					new DisplayMember("InvoiceNumber", "Invoice Number"),
					new DisplayMember("VendorId", "Vendor ID"),
					new DisplayMember("VendorName", "Vendor Name"),
					new DisplayMember("Description", "Description")
				};
			}
		}

		public InvoiceSearch_Form()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			// The container is disposed only on explicit disposal, not from a finalizer, and
			// before the base form releases its own resources.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "SupplierSearch_Form";
		}
	}
}
